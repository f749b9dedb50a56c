/*
 * Makes a brick that takes shots: each shotter collision destroys the shot, advances the damage
 * sprite, and has the BubbleManager load the next shooter bubble.
 */
using UnityEngine;

public class brick_effect : MonoBehaviour {
	public Sprite[] brick;
	public BubbleManager bubble_manager_obj;
	int hit;

	// Use this for initialization
	void Start () {
		
		hit = 1;
		bubble_manager_obj = GameObject.Find ("Controller").GetComponent<BubbleManager> ();
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnCollisionEnter(Collision coll){
		if (coll.gameObject.tag == "shotter") {

			Destroy(coll.gameObject);

			// Hits one to three show brick[0] to brick[2], and the fourth hit destroys the brick.
			if(hit==1)
	        	GetComponent<SpriteRenderer>().sprite = brick[0];
			if(hit==2)
				GetComponent<SpriteRenderer>().sprite = brick[1];
			if(hit==3)
				GetComponent<SpriteRenderer>().sprite = brick[2];
			if(hit==4)
			{
				if(gameObject)
					Destroy(gameObject);
			}
			hit++;
			bubble_manager_obj.LoadShooterBubble ();
		}
	}
	
}
