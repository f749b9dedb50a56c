using UnityEngine;

/// <summary>
/// Disables the BubbleManager when the object named "pause" is tapped.
/// </summary>
public class pause : MonoBehaviour {
	public GameObject controller;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetMouseButtonDown(0))
		{
			Debug.Log("Target Name: ");
			
			RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
			
			// A tap on empty space hits no collider.
			if(hit.collider != null && hit.collider.gameObject.name == "pause")
			{
				controller.GetComponent<BubbleManager>().enabled = false;
			}
			
		}
		
	}
}
