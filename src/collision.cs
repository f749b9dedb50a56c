/*
 * When a shotter-tagged object collides, this spawns the BubbleManager's blast animation at the
 * shot's position and removes it after half a second. It then destroys the shot and loads a new
 * shooter bubble.
 */
using UnityEngine;

public class collision : MonoBehaviour {
	public BubbleManager bubble_manager_obj;
	// Use this for initialization
	void Start () {
		
		bubble_manager_obj = GameObject.Find ("Controller").GetComponent<BubbleManager> ();
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "shotter") {
			Debug.Log("lasercollision");
			Vector3 obj_position = col.gameObject.transform.position;
			GameObject instantiated_blast = (GameObject)Instantiate(bubble_manager_obj.blastanimation,obj_position,Quaternion.identity);
			Destroy(instantiated_blast,0.5f);
			Destroy(col.gameObject);
			bubble_manager_obj.LoadShooterBubble ();

		}
	}
}
