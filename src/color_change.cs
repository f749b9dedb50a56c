using UnityEngine;
using System.Collections;

/// <summary>
/// Holds the shared colorchange flag that other scripts read while the power-up runs.
/// </summary>
public class color_change : MonoBehaviour {
	public BubbleManager bubble_manager_obj;
	public static bool colorchange;
	// Use this for initialization
	void Start () {
		bubble_manager_obj = GameObject.Find ("Controller").GetComponent<BubbleManager> ();
		colorchange = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Runs every frame, so a new six-second coroutine starts each frame; the flag drops six
		// seconds after the first frame and keeps being cleared from then on.
		stop ();
	}
	void OnTriggerEnter(Collider cold){
		if(cold.gameObject.tag=="shotter"){
			Debug.Log("hi color");
			colorchange=true;
		}
	}
	void stop()
	{
		StartCoroutine("wait", 6.0f);  
	}
	
	IEnumerator wait(float time) 
	{
		yield return new WaitForSeconds(time);
		Destroy(bubble_manager_obj.instantiated_obj);
		colorchange = false;
	}
}
