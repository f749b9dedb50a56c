/*
 * Pages a horizontally laid-out panel between fixed stops held in pos, with counter as the page
 * index starting at 1. Arrow presses from tk2dButton step counter by one. The static isRight and
 * isLeft flags, raised elsewhere after a drag, pick a page from the panel's x. Every frame the
 * panel eases toward pos[counter - 1], and the arrow sprites and enabled states follow counter.
 */
using UnityEngine;

public class SnapToCenter : MonoBehaviour {
	
	public static bool isRight = false;
	public static bool isLeft;
	
	public float dampingValue;
	
	public float XPos1;
	public float XPos2;
	public float XPos3;
	public float XPos4;
	
	public float[] pos;
	
	
	/// <summary>
	/// Current page, 1 to 5 in practice; pos needs an entry for every page reached, so at least
	/// five.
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
		
			// Each step clears right_button_clicked in the same frame, so the following if blocks
			// see no press and one click moves exactly one page.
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
			
			// Page 4 is the last page the buttons reach, so the right button shows sprite 5 there
			// and on page 5, which only a drag reaches, and stops taking input.
			if(counter >= 4)
			{
				right_button.GetComponent<tk2dSprite>().spriteId = 5;
				right_button.GetComponent<tk2dButton>().enabled = false;
			}
			else
			{
				right_button.GetComponent<tk2dSprite>().spriteId = 4;
				right_button.GetComponent<tk2dButton>().enabled = true;
			}
			
			
			// Checked from the highest page down, so a left press steps back one page for the same
			// reason as the right presses above.
			if(counter == 5)
			{
				if(tk2dButton.left_button_clicked)
				{
					counter = 4;
					tk2dButton.left_button_clicked = false;
				}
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
		
		
		// After a drag the tests run in order and the last one that holds wins. For example,
		// localPosition.x = -20 passes -3.8 and -16.41 but not -30.41, giving page 3. An x between
		// -3.8 and -0.84 leaves counter unchanged.
		if(isRight)
		{
			isRight = false;
			Debug.Log("right");
			if(transform.localPosition.x > -0.8419694f)
			{
				counter = 1;	
			}
			
			if(transform.localPosition.x < -3.8f)
			{
				counter = 2;	
			}
			
			if(transform.localPosition.x < -16.41f)
			{
				counter = 3;
			}
			
			if(transform.localPosition.x < -30.41f)
			{
				counter = 4;
			}
			
			if(transform.localPosition.x < -43.45f)
			{
				counter = 5;
			}
			
		}
		
		
		// These tests read world x, not local x, and they cascade: each lowered counter meets the
		// next block, so from page 4 at x = -10 the panel drops through pages 3 and 2 to page 1 in
		// one frame.
		if(isLeft)
		{
			Debug.Log("left");
			isLeft = false;
			Debug.Log("right");
			if(counter == 5)
			{
				if(transform.position.x > -53.1f)
				{
					counter = 4;
				}
			}
			
			if(counter == 4)
			{
				if(transform.position.x > -38.72f)
				{
					counter = 3;
				}
			}
			
			if(counter == 3)
			{
				if(transform.position.x > -25.2f)
				{
					counter = 2;
				}
			}
			
			if(counter == 2)
			{
				if(transform.position.x > -12.6f)
				{
					counter = 1;
				}
			}
		}
		
		// Lerp with t = deltaTime × dampingValue covers that fraction of the remaining gap each
		// frame, so the panel slows as it nears the stop and never lands exactly on it.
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
		
		if(counter == 5)
		{
			transform.localPosition = Vector3.Lerp(transform.localPosition,new Vector3(pos[4] , transform.localPosition.y, transform.localPosition.z), Time.deltaTime * dampingValue);
		}
		
		if(counter == 6)
		{
			transform.localPosition = Vector3.Lerp(transform.localPosition,new Vector3(pos[5] , transform.localPosition.y, transform.localPosition.z), Time.deltaTime * dampingValue);
		}
		
		if(counter == 7)
		{
			transform.localPosition = Vector3.Lerp(transform.localPosition,new Vector3(pos[6] , transform.localPosition.y, transform.localPosition.z), Time.deltaTime * dampingValue);
		}
		
	}
}
