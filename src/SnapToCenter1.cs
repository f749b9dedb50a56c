/*
 * Uses the same paging scheme as SnapToCenter, but with four pages and its own flags, isRight1 and
 * isLeft1. Arrow presses step counter, drags pick a page from x, and the panel eases toward
 * pos[counter - 1] each frame. The right arrow is disabled on page 4 and the left arrow on page 1.
 */
using UnityEngine;

public class SnapToCenter1 : MonoBehaviour {
	
	public static bool isRight1 = false;
	public static bool isLeft1;
	
	public float dampingValue;
	
	public float XPos1;
	public float XPos2;
	public float XPos3;
	public float XPos4;
	
	public float[] pos;
	
	
	/// <summary>
	/// Page index, 1 to 4 here; pos needs at least four entries.
	/// </summary>
	public int counter = 1;
	public static int CurrentPosition;
	
	public GameObject right_button;
	public GameObject left_button;
	
	// Use this for initialization
	void Start () {
		CurrentPosition = 1;
	}
	
	// Update is called once per frame
	void Update () {
		
		// The press flag is cleared in the block that uses it, so the next block sees no press and
		// one click moves exactly one page.
		if(counter == 1)
		{
			if(tk2dButton.right_button_clicked)
			{
				counter = 2;		
				tk2dButton.right_button_clicked = false;
			}
		}
		
		if(counter == 2)
		{
			if(tk2dButton.right_button_clicked)
			{
				counter = 3;		
				tk2dButton.right_button_clicked = false;
			}
		}
		
		if(counter == 3)
		{
			if(tk2dButton.right_button_clicked)
			{
				counter = 4;
				tk2dButton.right_button_clicked = false;
			}
		}
		
		if(counter == 4)
		{
			right_button.GetComponent<tk2dSprite>().spriteId = 5;
			right_button.GetComponent<tk2dButton>().enabled = false;
		}
		else
		{
			right_button.GetComponent<tk2dSprite>().spriteId = 4;
			right_button.GetComponent<tk2dButton>().enabled = true;
		}
		
		
		if(counter == 4)
		{
			if(tk2dButton.left_button_clicked)
			{
				counter = 3;	
				tk2dButton.left_button_clicked = false;
			}
		}
		
		if(counter == 3)
		{
			if(tk2dButton.left_button_clicked)
			{
				counter = 2;	
				tk2dButton.left_button_clicked = false;
			}
		}
		
		if(counter == 2)
		{
			if(tk2dButton.left_button_clicked)
			{
				counter = 1;	
				tk2dButton.left_button_clicked = false;
			}
		}
		
		if(counter == 1)
		{
			left_button.GetComponent<tk2dSprite>().spriteId = 3;
			left_button.GetComponent<tk2dButton>().enabled = false;
		}
		else
		{
			left_button.GetComponent<tk2dSprite>().spriteId = 2;
			left_button.GetComponent<tk2dButton>().enabled = true;
		}
		
		
		// The last passing test wins: localPosition.x = -25 passes -5.9 and -20.53 but not -36.03,
		// so the page becomes 3. An x between -5.9 and -0.84 leaves counter as it was.
		if(isRight1)
		{
			isRight1 = false;
			Debug.Log("right");
			if(transform.localPosition.x > -0.8419694f)
			{
				counter = 1;	
			}
			
			if(transform.localPosition.x < -5.9f)
			{
				counter = 2;	
			}
			
			if(transform.localPosition.x < -20.53f)
			{
				counter = 3;
			}
			
			if(transform.localPosition.x < -36.03f)
			{
				counter = 4;
			}
		}
		
		
		if(isLeft1)
		{
			Debug.Log("left");
			isLeft1 = false;
			Debug.Log("right");

			
			// Reads world x and cascades downward: from page 3 at x = -20 the panel goes to page 2
			// (since -20 is above -32.84) and stops there, because -20 is not above -14.05.
			if(counter == 4)
			{
				if(transform.position.x > -42.29f)
				{
					counter = 3;
				}
			}
			
			if(counter == 3)
			{
				if(transform.position.x > -32.84f)
				{
					counter = 2;
				}
			}
			
			if(counter == 2)
			{
				if(transform.position.x > -14.05f)
				{
					counter = 1;
				}
			}
		}
		
		// Each frame the panel closes deltaTime × dampingValue of its remaining gap to the current
		// page's stop.
		if(counter == 1)
		{
			transform.localPosition = Vector3.Lerp(transform.localPosition,new Vector3(pos[0] , transform.localPosition.y, transform.localPosition.z), Time.deltaTime * dampingValue);
		}
		
		if(counter == 2)
		{
			transform.localPosition = Vector3.Lerp(transform.localPosition,new Vector3(pos[1] , transform.localPosition.y, transform.localPosition.z), Time.deltaTime * dampingValue);
		}
		
		if(counter == 3)
		{
			transform.localPosition = Vector3.Lerp(transform.localPosition,new Vector3(pos[2] , transform.localPosition.y, transform.localPosition.z), Time.deltaTime * dampingValue);
		}
		
		if(counter == 4)
		{
			transform.localPosition = Vector3.Lerp(transform.localPosition,new Vector3(pos[3] , transform.localPosition.y, transform.localPosition.z), Time.deltaTime * dampingValue);
		}
		
	}
}
