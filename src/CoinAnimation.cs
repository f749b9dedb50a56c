/*
 * Reacts to any collision by spawning a spark at the coin counter, adding 10 to the shared coin
 * total and saving it, and destroying a colliding cloned bubble point. Once the x scale goes past
 * 54.5, Update eases the scale back toward 40 until x drops below 40.5.
 */
using UnityEngine;

public class CoinAnimation : MonoBehaviour {
	public GameObject coin_spark_anim;
	public bool is_collision_happened;
	public bool is_coolision_over;
	public GameObject coin_counter;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (is_collision_happened) {
	
		}
		if (transform.localScale.x > 54.5f) {
			is_collision_happened = false;
			is_coolision_over = true;
		}
		if (is_coolision_over) {
			// The lerp factor is deltaTime times 7.5, so at 60 fps the scale closes about an
			// eighth of the remaining gap each frame.
			transform.localScale = Vector3.Lerp (transform.localScale, new Vector3 (40f, 40f, 1f), Time.deltaTime * 7.5f);
			if(transform.localScale.x < 40.5f)
			{
				is_coolision_over = false;
			}
		}
	}
	void OnCollisionEnter(Collision col)
	{
	
		 is_collision_happened = true;
		Instantiate (coin_spark_anim, coin_counter.transform.position, Quaternion.identity);
		BubbleManager.coin_value += 10;
		LockUnlockManager.Set_coin_value (BubbleManager.coin_value);
		if (col.gameObject.name == "Bubble_point(Clone)") {
			Destroy (col.gameObject);
			BubbleManager.bubble_anim_start = false;
		}
	}
}
