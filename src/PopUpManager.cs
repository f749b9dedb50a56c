/*
 * Holds gameplay paused behind a pop-up screen and sets up the special-ball display for the
 * current BubbleManager.levelcount. Start disables the BubbleManager on the object named
 * "Controller" and the negative character's sprite animator, and clears the shared Ok flag so an
 * earlier press cannot dismiss the pop-up at once. Update repeats that pause once after 20 frames.
 * When tk2dButton raises Ok_button_clicked, the pop-up is hidden and both components are
 * re-enabled. The ball sprites and count texts are rewritten every frame from a table keyed on
 * levelcount.
 */
using UnityEngine;

public class PopUpManager : MonoBehaviour {
	
	public GameObject PopUp_Screen;
	public GameObject negetive_character;
	
	public GameObject specialball1;
	public GameObject specialball1_value;
	
	public GameObject specialball2;
	public GameObject specialball2_value;
	
	/// <summary>
	/// Frame counter, raised by one per Update and only compared against 20.
	/// </summary>
	public int time;
	/// <summary>
	/// One-shot latch: 1 until the delayed pause has run, then 2.
	/// </summary>
	public int i=1;

	// Use this for initialization
	void Start () {
		GameObject.Find("Controller").GetComponent<BubbleManager>().enabled = false;
		negetive_character.GetComponent<tk2dSpriteAnimator>().enabled = false;
		tk2dButton.Ok_button_clicked = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		time++;
		// Fires on the 21st Update, when time first exceeds 20, and never again because i moves to
		// 2; it repeats the pause done in Start.
		if(time>20 && i == 1)
		{
			GameObject.Find("Controller").GetComponent<BubbleManager>().enabled = false;
			negetive_character.GetComponent<tk2dSpriteAnimator>().enabled = false;
			i = 2;
		}
		
		// The flag is static on tk2dButton and is reset here so the resume runs once per press;
		// "Controller" is looked up by name each time, so an object with that name must exist in
		// the scene.
		if(tk2dButton.Ok_button_clicked)
		{
			PopUp_Screen.SetActive(false);
			GameObject.Find("Controller").GetComponent<BubbleManager>().enabled = true;
			negetive_character.GetComponent<tk2dSpriteAnimator>().enabled = true;
			tk2dButton.Ok_button_clicked = false;
		}
		
		// From here each levelcount from 4 to 23 writes a sprite id and a count string; any other
		// value leaves the balls as set up in the scene. Because this runs every frame, the values
		// are reapplied constantly rather than once.
		if(BubbleManager.levelcount == 4)
		{
			specialball1.GetComponent<tk2dSprite>().spriteId = 0;
			specialball1_value.GetComponent<TextMesh>().text = "3";
		}
		
		if(BubbleManager.levelcount == 5)
		{
			specialball1.GetComponent<tk2dSprite>().spriteId = 0;
			specialball1_value.GetComponent<TextMesh>().text = "4";
		}
		
		// Two-ball levels move the first ball to a fixed local position and activate the second,
		// whose sprite is one above the first's; for example, levelcount 6 gives sprite 0 with "2"
		// and sprite 1 with "2". Nothing here deactivates the second ball again.
		if(BubbleManager.levelcount == 6)
		{
			specialball1.transform.localPosition = new Vector3(-17f, -97f, -14f);
			specialball2.SetActive(true);
			
			specialball1.GetComponent<tk2dSprite>().spriteId = 0;
			specialball1_value.GetComponent<TextMesh>().text = "2";
			
			specialball2.GetComponent<tk2dSprite>().spriteId = 1;
			specialball2_value.GetComponent<TextMesh>().text = "2";
		}
		
		if(BubbleManager.levelcount == 7)
		{
			specialball1.transform.localPosition = new Vector3(-17f, -97f, -14f);
			specialball2.SetActive(true);
			
			specialball1.GetComponent<tk2dSprite>().spriteId = 0;
			specialball1_value.GetComponent<TextMesh>().text = "3";
			
			specialball2.GetComponent<tk2dSprite>().spriteId = 1;
			specialball2_value.GetComponent<TextMesh>().text = "3";
		}
		
		if(BubbleManager.levelcount == 8)
		{
			specialball1.transform.localPosition = new Vector3(-17f, -97f, -14f);
			specialball2.SetActive(true);
			
			specialball1.GetComponent<tk2dSprite>().spriteId = 0;
			specialball1_value.GetComponent<TextMesh>().text = "4";
			
			specialball2.GetComponent<tk2dSprite>().spriteId = 1;
			specialball2_value.GetComponent<TextMesh>().text = "4";
		}
		
		// Levels come in runs of five: two single-ball levels with counts 3 and 4, then three
		// two-ball levels with counts 2, 3 and 4, with the sprite ids stepping up by one per run.
		// Level 9 starts the run that uses sprite 1.
		if(BubbleManager.levelcount == 9)
		{
			specialball1.GetComponent<tk2dSprite>().spriteId = 1;
			specialball1_value.GetComponent<TextMesh>().text = "3";
		}
		
		if(BubbleManager.levelcount == 10)
		{
			specialball1.GetComponent<tk2dSprite>().spriteId = 1;
			specialball1_value.GetComponent<TextMesh>().text = "4";
		}
		
		if(BubbleManager.levelcount == 11)
		{
			specialball1.transform.localPosition = new Vector3(-17f, -97f, -14f);
			specialball2.SetActive(true);
			
			specialball1.GetComponent<tk2dSprite>().spriteId = 1;
			specialball1_value.GetComponent<TextMesh>().text = "2";
			
			specialball2.GetComponent<tk2dSprite>().spriteId = 2;
			specialball2_value.GetComponent<TextMesh>().text = "2";
		}
		
		if(BubbleManager.levelcount == 12)
		{
			specialball1.transform.localPosition = new Vector3(-17f, -97f, -14f);
			specialball2.SetActive(true);
			
			specialball1.GetComponent<tk2dSprite>().spriteId = 1;
			specialball1_value.GetComponent<TextMesh>().text = "3";
			
			specialball2.GetComponent<tk2dSprite>().spriteId = 2;
			specialball2_value.GetComponent<TextMesh>().text = "3";
		}
		
		if(BubbleManager.levelcount == 13)
		{
			specialball1.transform.localPosition = new Vector3(-17f, -97f, -14f);
			specialball2.SetActive(true);
			
			specialball1.GetComponent<tk2dSprite>().spriteId = 1;
			specialball1_value.GetComponent<TextMesh>().text = "4";
			
			specialball2.GetComponent<tk2dSprite>().spriteId = 2;
			specialball2_value.GetComponent<TextMesh>().text = "4";
		}
		
		// Level 14 starts the run on sprite 2, which levels 16 to 18 pair with sprite 3.
		if(BubbleManager.levelcount == 14)
		{
			specialball1.GetComponent<tk2dSprite>().spriteId = 2;
			specialball1_value.GetComponent<TextMesh>().text = "3";
		}
		
		if(BubbleManager.levelcount == 15)
		{
			specialball1.GetComponent<tk2dSprite>().spriteId = 2;
			specialball1_value.GetComponent<TextMesh>().text = "4";
		}
		
		if(BubbleManager.levelcount == 16)
		{
			specialball1.transform.localPosition = new Vector3(-17f, -97f, -14f);
			specialball2.SetActive(true);
			
			specialball1.GetComponent<tk2dSprite>().spriteId = 2;
			specialball1_value.GetComponent<TextMesh>().text = "2";
			
			specialball2.GetComponent<tk2dSprite>().spriteId = 3;
			specialball2_value.GetComponent<TextMesh>().text = "2";
		}
		
		if(BubbleManager.levelcount == 17)
		{
			specialball1.transform.localPosition = new Vector3(-17f, -97f, -14f);
			specialball2.SetActive(true);
			
			specialball1.GetComponent<tk2dSprite>().spriteId = 2;
			specialball1_value.GetComponent<TextMesh>().text = "3";
			
			specialball2.GetComponent<tk2dSprite>().spriteId = 3;
			specialball2_value.GetComponent<TextMesh>().text = "3";
		}
		
		if(BubbleManager.levelcount == 18)
		{
			specialball1.transform.localPosition = new Vector3(-17f, -97f, -14f);
			specialball2.SetActive(true);
			
			specialball1.GetComponent<tk2dSprite>().spriteId = 2;
			specialball1_value.GetComponent<TextMesh>().text = "4";
			
			specialball2.GetComponent<tk2dSprite>().spriteId = 3;
			specialball2_value.GetComponent<TextMesh>().text = "4";
		}
		
		// Level 19 starts the last run: sprite 3 alone, then sprite 3 paired with sprite 4 for
		// levels 21 to 23.
		if(BubbleManager.levelcount == 19)
		{
			specialball1.GetComponent<tk2dSprite>().spriteId = 3;
			specialball1_value.GetComponent<TextMesh>().text = "3";
		}
		
		if(BubbleManager.levelcount == 20)
		{
			specialball1.GetComponent<tk2dSprite>().spriteId = 3;
			specialball1_value.GetComponent<TextMesh>().text = "4";
		}
		
		if(BubbleManager.levelcount == 21)
		{
			specialball1.transform.localPosition = new Vector3(-17f, -97f, -14f);
			specialball2.SetActive(true);
			
			specialball1.GetComponent<tk2dSprite>().spriteId = 3;
			specialball1_value.GetComponent<TextMesh>().text = "2";
			
			specialball2.GetComponent<tk2dSprite>().spriteId = 4;
			specialball2_value.GetComponent<TextMesh>().text = "2";
		}
		
		if(BubbleManager.levelcount == 22)
		{
			specialball1.transform.localPosition = new Vector3(-17f, -97f, -14f);
			specialball2.SetActive(true);
			
			specialball1.GetComponent<tk2dSprite>().spriteId = 3;
			specialball1_value.GetComponent<TextMesh>().text = "3";
			
			specialball2.GetComponent<tk2dSprite>().spriteId = 4;
			specialball2_value.GetComponent<TextMesh>().text = "3";
		}
		
		if(BubbleManager.levelcount == 23)
		{
			specialball1.transform.localPosition = new Vector3(-17f, -97f, -14f);
			specialball2.SetActive(true);
			
			specialball1.GetComponent<tk2dSprite>().spriteId = 3;
			specialball1_value.GetComponent<TextMesh>().text = "4";
			
			specialball2.GetComponent<tk2dSprite>().spriteId = 4;
			specialball2_value.GetComponent<TextMesh>().text = "4";
		}
	}
}
