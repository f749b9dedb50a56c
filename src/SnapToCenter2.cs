/*
 * Pages a panel among four stops in pos using only the arrow buttons, with counter as the page
 * index starting at 1; there is no drag handling here. Each press steps counter once, the arrow
 * sprites and enabled states follow it, and the panel eases toward pos[counter - 1] every frame.
 */
using UnityEngine;

public class SnapToCenter2 : MonoBehaviour {
	
	public static bool isRight2 = false;
	public static bool isLeft2;
	
	public float dampingValue;
	
	public float XPos1;
	public float XPos2;
	public float XPos3;
	public float XPos4;
	
	public float[] pos;
	
	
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
		
		
		// Clearing right_button_clicked inside each block keeps the later blocks from seeing the
		// same press, so one click advances exactly one page.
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
		
		// On page 4 the right arrow shows sprite 5 and stops taking input; pages 1 to 3 restore
		// sprite 4 and turn input back on.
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
		
		// Page 1 shows left-arrow sprite 3 with input off; every other page uses sprite 2 with
		// input on.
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
		
		// With t = deltaTime × dampingValue, for example 0.02 × 5 = 0.1, the panel closes a tenth
		// of its remaining gap each frame.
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
