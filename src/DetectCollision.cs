/*
 * Turns a special ball into a reward when an object tagged "shotter" enters its trigger. The
 * ball's own tag, special_1 to special_5, picks which BubbleManager counters rise. Each branch
 * adds 10 coins, increments a ball count and a stored value, saves both through LockUnlockManager,
 * then destroys the ball. Any other pair of tags does nothing.
 */
using UnityEngine;

public class DetectCollision : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Static, so there is one flag for all instances; nothing in this class reads or changes it.
	/// </summary>
	public static bool special_ball_recieved = false;

	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider col)
	{
		// Every branch needs the "shotter" tag on the other collider, so contact with anything
		// else leaves all counts unchanged.
		if (col.gameObject.tag == "shotter" && this.gameObject.tag == "special_1") 
		{
			// The coin total is raised before it is saved, so the saved value already includes the
			// 10.
			BubbleManager.coin_value += 10;
			LockUnlockManager.Set_coin_value (BubbleManager.coin_value);
			BubbleManager.choco_ball_count++;
			Debug.Log ("hiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiii" + BubbleManager.choco_ball_count);
			BubbleManager.choco_value++;
			LockUnlockManager.Set_save_choco (BubbleManager.choco_value);
			// Destroying the ball after scoring removes it from the scene.
			Destroy (this.gameObject);
		} 
		else if (col.gameObject.tag == "shotter" && this.gameObject.tag == "special_2") 
		{
			BubbleManager.coin_value += 10;
			LockUnlockManager.Set_coin_value (BubbleManager.coin_value);
			BubbleManager.pearl_ball_count++;
			Debug.Log ("hiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiii" + BubbleManager.choco_ball_count);
			BubbleManager.pearl_value++;
			LockUnlockManager.Set_save_pearl (BubbleManager.pearl_value);
			Destroy (this.gameObject);
		}
		else if (col.gameObject.tag == "shotter" && this.gameObject.tag == "special_3") 
		{
			BubbleManager.coin_value += 10;
			LockUnlockManager.Set_coin_value (BubbleManager.coin_value);
			BubbleManager.pizza_ball_count++;
			BubbleManager.pizza_value++;
			LockUnlockManager.Set_save_pizza (BubbleManager.pizza_value);
			Destroy (this.gameObject);
		}
		else if (col.gameObject.tag == "shotter" && this.gameObject.tag == "special_4") 
		{
			BubbleManager.coin_value += 10;
			LockUnlockManager.Set_coin_value (BubbleManager.coin_value);
			BubbleManager.star_ball_count++;
			BubbleManager.star_value++;
			LockUnlockManager.Set_save_star (BubbleManager.star_value);
			Destroy (this.gameObject);
		}
		else if (col.gameObject.tag == "shotter" && this.gameObject.tag == "special_5") 
		{
			BubbleManager.coin_value += 10;
			LockUnlockManager.Set_coin_value (BubbleManager.coin_value);
			BubbleManager.straberry_ball_count++;
			BubbleManager.straberry_value++;
			LockUnlockManager.Set_save_straberry (BubbleManager.straberry_value);
			Destroy (this.gameObject);
		}

	}
}
