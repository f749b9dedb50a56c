/*
 * Shows an interstitial ad and counts the displayed bonus up toward BubbleManager.bonus_value,
 * then spawns a coin animation when the count ends. On the next button it advances levelcount and
 * records it as unlocked if it is higher. After 0.3 seconds it loads the scene for that level.
 */
using UnityEngine;
using System.Collections;

public class win : MonoBehaviour {
	public GameObject score_value;
	public GameObject next;
	public GameObject menu;
	public GameObject revmob_object;
	public Vector3 next_base_scale;
	public Vector3 menu_base_scale;
	public bool start_coin_count=true;
	public bool start_coin_anim;
	public GameObject coin_anim;
		private int game_start_bonus;
		private int game_end_bonus;
	// Use this for initialization
	void Start () {

				Admob.Instance.ShowInterstitialAd();
}
	
	// Update is called once per frame
	void Update () {
	
		next_base_scale = next.transform.localScale;
		menu_base_scale = menu.transform.localScale;
				game_end_bonus = BubbleManager.bonus_value;
		if(start_coin_count)
		{
				// The count rises by 5 per frame and stops at or past the target. For a bonus of
				// 12 it shows 5, 10, then 15, since the final value is displayed without a cap.
				game_start_bonus = game_start_bonus + 5 ;
			if(game_start_bonus>=game_end_bonus)
			{
				game_end_bonus =  game_start_bonus;
				start_coin_count=false;
				start_coin_anim =true;
			}
			score_value.GetComponent<TextMesh>().text = game_start_bonus.ToString();
		}
		if(start_coin_anim)
		{
			Instantiate(coin_anim,score_value.transform.position,Quaternion.identity);
			start_coin_anim = false;
		}
		if(tk2dButton.next_button_clicked)
			{
			tk2dButton.next_button_clicked = false;
				Resources.UnloadUnusedAssets();
				BubbleManager.levelcount++;
			// This only raises the unlocked level, so replaying an earlier level does not lower
			// saved progress.
			if(BubbleManager.levelcount > LockUnlockManager.Get_UnlockedLevel())
			{
				LockUnlockManager.Set_UnlockedLevel(BubbleManager.levelcount);
			}

			// One press only: a second one before the scene loads would skip a level.
			next.GetComponent<tk2dButton>().enabled = false;
			stop ();

			}

	}

		void stop()
	{
		StartCoroutine("wait", 0.3f);  
	}
	
	
	IEnumerator wait(float time) 
	{
		yield return new WaitForSeconds(time);
		start_coin_anim =true;
		// This uses the same level-to-scene grouping as loose.wait, applied to the levelcount that
		// was already incremented.
		if(BubbleManager.levelcount<=8)
		{
			Resources.UnloadUnusedAssets();
			Application.LoadLevel(1);
		}
		if(BubbleManager.levelcount>=9 && BubbleManager.levelcount <= 13)
		{
			Resources.UnloadUnusedAssets();
			Application.LoadLevel(2);
		}
		if(BubbleManager.levelcount>=14 && BubbleManager.levelcount <= 18)
		{
			Resources.UnloadUnusedAssets();
			Application.LoadLevel(3);
		}
		if(BubbleManager.levelcount>=19 && BubbleManager.levelcount <= 23)
		{
			Resources.UnloadUnusedAssets();
			Application.LoadLevel(4);
		}
	}
}
