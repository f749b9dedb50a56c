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
	}
	void OnTriggerEnter(Collider col){
		if(col.gameObject.tag=="shotter"){
			Debug.Log("hi color");
			colorchange=true;
			// The power-up ends six seconds after the shot picks it up.
			stop ();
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
