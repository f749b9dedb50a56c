/*
 * Handles taps on a menu screen with a 2D raycast at the tapped point. The back button loads scene
 * 2 at once. The five numbered buttons load scene 4 after a 0.3 second delay, through stop and
 * wait.
 */
using UnityEngine;
using System.Collections;

public class level : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetMouseButtonDown(0))
		{
			Debug.Log("Target Name: ");
			// A zero direction makes the raycast test only the point under the tap.
			RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
			if(hit.collider == null)
			{
				return;
			}

		if(hit.collider.gameObject.name=="back_button")
		{
			Resources.UnloadUnusedAssets();
			Application.LoadLevel(2);
		}

			
			if(hit.collider!=null)
			{
				Debug.Log("Target Name:-" +  hit.collider.gameObject.name);
			}
			if(hit.collider.gameObject.name=="first button")
			{
				Resources.UnloadUnusedAssets();
				stop();
			}

			if(hit.collider.gameObject.name=="second button")
			{
				Resources.UnloadUnusedAssets();
				stop();
			}

			if(hit.collider.gameObject.name=="third button")
			{
				Resources.UnloadUnusedAssets();
				stop();
			}

			if(hit.collider.gameObject.name=="fourth button")
			{
				stop();
			}
			if(hit.collider.gameObject.name=="fifth button")
			{
				Resources.UnloadUnusedAssets();
				stop();
			}
			
		}




	}

	void stop()
	{
		// The coroutine is started by name, so this string must match the method name wait.
		StartCoroutine("wait", 0.3f);  
	}
	
	
	IEnumerator wait(float time) 
	{
		yield return new WaitForSeconds(time);
		Application.LoadLevel(4);
	}

	
}
