/*
 * Slides the powerups strip 13.3 units per arrow press and swaps the arrows to their disabled art
 * at either end. Presses arrive as static flags on tk2dButton and are cleared here when a step
 * finishes or an end stop is hit.
 */
using UnityEngine;

public class Scroll : MonoBehaviour {
	
	public GameObject powerups;
	
	public GameObject right_arrow_disable;
	public GameObject right_arrow;
	
	public GameObject left_arrow_disable;
	public GameObject left_arrow;

	/// <summary>
	/// These latches are true between presses, so target is fixed once at the start of each step.
	/// </summary>
	public static bool left_me = true;
	public static bool right_me = true;
	
	private float target;

	
	// Use this for initialization
	void Start () {
		right_arrow_disable.SetActive(false);
		right_arrow.SetActive(true);
		
		left_arrow_disable.SetActive(true);
		left_arrow.SetActive(false);
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(tk2dButton.right_arrow_clicked)
		{
			
			if(right_me){
				target = powerups.transform.position.x - 13.3f;
				right_me = false;
			}
			
			// The goal is always 13.3 left of the current x, so each frame moves 13.3 × deltaTime
			// × 4.5 (about 1.2 units at 0.02 s) until the strip is within 0.5 of target.
			powerups.transform.position = Vector3.Lerp(powerups.transform.position ,new Vector3(powerups.transform.position.x - 13.3f ,powerups.transform.position.y, powerups.transform.position.z), Time.deltaTime * 4.5f);
			Debug.Log(target);
			if(powerups.transform.position.x <= target + 0.5)
			{
				tk2dButton.right_arrow_clicked = false;
				right_me = true;	
			}
		}
		
		// At x ≤ -73 the step is cut off and the right arrow is disabled; it comes back at x ≥
		// -62. The left arrow works the same way at ≥ -7.76 and ≤ -20.
		if(powerups.transform.position.x <= -73)
		{
			 tk2dButton.right_arrow_clicked = false;
			right_me = true;
			right_arrow.SetActive(false);
			right_arrow_disable.SetActive(true);
			left_arrow.SetActive(true);
			left_arrow_disable.SetActive(false);
			
		}
		
		if(powerups.transform.position.x >= -62)
		{
			right_arrow.SetActive(true);
			right_arrow_disable.SetActive(false);
		}
		
		
		if(powerups.transform.position.x >= -7.76)
		{
			tk2dButton.left_arrow_clicked = false;
			left_me = true;
			Debug.Log("hagdfgaftgdsyfgl");
			right_arrow.SetActive(true);
			right_arrow_disable.SetActive(false);
			left_arrow.SetActive(false);
			left_arrow_disable.SetActive(true);
			
		}
		
		
		if(powerups.transform.position.x <= -20)
		{
			left_arrow.SetActive(true);
			left_arrow_disable.SetActive(false);
		}
		
		if(tk2dButton.left_arrow_clicked)
		{
			
			if(left_me){
				target = powerups.transform.position.x + 13.3f;
				left_me = false;
			}
			
			powerups.transform.position = Vector3.Lerp(powerups.transform.position ,new Vector3(powerups.transform.position.x + 13.3f ,powerups.transform.position.y, powerups.transform.position.z), Time.deltaTime * 4.5f);
			
			if(powerups.transform.position.x >= target - 0.5f )
			{
				left_me = true;
				tk2dButton.left_arrow_clicked = false;
			}
		}
	}
}
