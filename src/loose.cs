/*
 * Shows an interstitial ad on start. When it sees the static replay flag set by tk2dButton, it
 * clears the flag and, after 0.3 seconds, loads the scene that holds the current level.
 */
using UnityEngine;
using System.Collections;

public class loose : MonoBehaviour {
	public GameObject score_value;
	public GameObject replay;
	public GameObject menu;
	public GameObject revmob_object;
	public static bool replay_clicked;
	public static bool menu_clicked;

	public Vector3 replay_base_scale;
	public Vector3 menu_base_scale;
	// Use this for initialization
	void Start () {

		replay_clicked = false;
		menu_clicked = false;
		Admob.Instance.ShowInterstitialAd();

	}
	
	// Update is called once per frame
	void Update () {

		replay_base_scale = replay.transform.localScale;
		menu_base_scale = menu.transform.localScale;

		// The flag is static and shared, so it is cleared here to start the delay only once per
		// press.
		if(tk2dButton.replay_button_clicked)
		{

			tk2dButton.replay_button_clicked = false;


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
		// Levels map to scenes in groups: up to 8 load scene 1, 9 to 13 scene 2, 14 to 18 scene 3,
		// and 19 to 23 scene 4, so level 15 loads scene 3.
		if(BubbleManager.levelcount<=8)
		{
			Debug.Log("I am in lose");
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
