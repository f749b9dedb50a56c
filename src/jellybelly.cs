/*
 * Drives the main menu. Start loads saved progress into BubbleManager.levelcount, and each Update
 * polls static click flags from tk2dButton to show or hide screens, clearing most of them once
 * they are handled. Mouse clicks are raycast against the play, setting and help objects. A play
 * click swells the button, and after it shrinks back, stop runs the wait coroutine, which opens
 * the instructions on first launch or the mode screen otherwise.
 */
using UnityEngine;
using System.Collections;

public class jellybelly : MonoBehaviour {


	/// <summary>
	/// These base scales are re-read every frame, so each lerp starts from the current scale rather
	/// than a fixed one.
	/// </summary>
	Vector3 base_scale;
	Vector3 base_setting_scale;
	Vector3 base_help_scale;

	/// <summary>
	/// One counter feeds both wobble effects; when jelly and arrow_effect are both true it advances
	/// twice per frame.
	/// </summary>
	float counter;
	float xvalue;
	float yvalue;

	/// <summary>
	/// Cleared when the app reports it is not paused; redmovedeactive sets it true again.
	/// </summary>
	public bool is_rev_mov_active = true;

	public GameObject setting_screen;
	public GameObject Store_screen;
	public GameObject Mode_screen;
	public GameObject Coin_store_screen;
	public GameObject Achivement_Screen;
	public GameObject Instruction_Screen;
	public GameObject Credit_screen;
	public GameObject LevelSelected_screen;

	public GameObject play;
	public GameObject setting;
	public GameObject help;
	public GameObject arrow;

	public static bool button_clicked;
	public static bool setting_clicked;
	public static bool help_clicked;
	public static bool jelly;
	public static bool arrow_effect = true;
	public static bool is_stop_called = true;
	public static bool pausevalue = true;
	/// <summary>
	/// Set true when wait opens the mode screen and false when the mode back button closes it.
	/// </summary>
	public static bool is_mode_screen_active;

	// Use this for initialization
	void Start () {

		counter = 0;

		button_clicked = false;
		setting_clicked = false;
		help_clicked = false;
		jelly = true;

		pausevalue = true;
		LevelSelected_screen.SetActive (false);


		// LevelSelection reads levelcount to decide how many level buttons to open and which scene
		// to load.
		BubbleManager.levelcount = LockUnlockManager.Get_UnlockedLevel();
	}

	/// <summary>
	/// Starts at 1; LevelSelection uses currentSelectedMode - 1 as its background index and 4 *
	/// mode in its button count.
	/// </summary>
	public static int currentSelectedMode = 1;

	// Update is called once per frame
	void Update () {
		base_scale = play.transform.localScale;	
		base_setting_scale = setting.transform.localScale;
		base_help_scale = help.transform.localScale;

		if(!pausevalue && is_rev_mov_active)
		{
			is_rev_mov_active = false;
		}

		// Setting initialiseContent makes LevelSelection rebuild its buttons on its next Update
		// for the mode just chosen.
		if (tk2dButton.mode1_button_clicked) {
			currentSelectedMode = 1;
			tk2dButton.mode1_button_clicked = false;
			Mode_screen.SetActive (false);
			LevelSelection.initialiseContent = true;
			LevelSelected_screen.SetActive (true);
		}

		if (tk2dButton.mode2_button_clicked) {
			currentSelectedMode = 2;
			tk2dButton.mode2_button_clicked = false;
			Mode_screen.SetActive (false);
			LevelSelection.initialiseContent = true;
			LevelSelected_screen.SetActive (true);
		}

		if (tk2dButton.mode3_button_clicked) {
			currentSelectedMode = 3;
			tk2dButton.mode3_button_clicked = false;
			Mode_screen.SetActive (false);
			LevelSelection.initialiseContent = true;
			LevelSelected_screen.SetActive (true);
		}

		if (tk2dButton.mode4_button_clicked) {
			currentSelectedMode = 4;
			tk2dButton.mode4_button_clicked = false;
			Mode_screen.SetActive (false);
			LevelSelection.initialiseContent = true;
			LevelSelected_screen.SetActive (true);
		}

		if (tk2dButton.levelselection_back_clicked) {
			tk2dButton.levelselection_back_clicked = false;
			Mode_screen.SetActive(true);
			LevelSelected_screen.SetActive(false);
		}
		if (tk2dButton.Credit_button_clicked) {
			Credit_screen.SetActive (true);
			tk2dButton.Credit_button_clicked = false;		
		}
		if (tk2dButton.Credit_back_clicked) {
			Credit_screen.SetActive (false);
			tk2dButton.Credit_back_clicked =false;
		}

		// setting_button_clicked is not cleared here, so the screen is re-shown every frame until
		// setting_back clears both flags.
		if (tk2dButton.setting_button_clicked) {
			setting_screen.SetActive (true);
		}
		if (tk2dButton.setting_back) {
			setting_screen.SetActive (false);
			tk2dButton.setting_back = false;
			tk2dButton.setting_button_clicked = false;
		}
		
		if (tk2dButton.store_button_clicked) {
			Store_screen.SetActive(true);
			tk2dButton.store_button_clicked = false;
			is_store_screen_active = true;
		}
		if (tk2dButton.store_back) {
			Store_screen.SetActive (false);
			tk2dButton.store_back = false;
			tk2dButton.store_button_clicked = false;
			is_store_screen_active = false;
		}

		if (tk2dButton.mode_back_clicked) {
			Mode_screen.SetActive (false);
			tk2dButton.mode_back_clicked = false;
			is_mode_screen_active = false;
		}

		if (tk2dButton.more_button_clicked) {
			Coin_store_screen.SetActive(true);
			Store_screen.SetActive(false);
			tk2dButton.more_button_clicked = false;
			is_coin_screen_active = true;
		}
		if (tk2dButton.more_back_button_clicked) {
			Coin_store_screen.SetActive(false);
			Store_screen.SetActive(true);
			tk2dButton.more_back_button_clicked = false;
			tk2dButton.more_button_clicked = false;
			is_coin_screen_active = false;
		}
		if (tk2dButton.coin_menu_button_clicked) {
			tk2dButton.coin_menu_button_clicked = false;
			is_coin_screen_active = false;
			is_store_screen_active = false;
			Coin_store_screen.SetActive(false);
			Store_screen.SetActive (false);
		}

		// As with settings, achivement_button_clicked stays true until achivement_back_clicked
		// clears it.
		if (tk2dButton.achivement_button_clicked) {
			Achivement_Screen.SetActive (true);
		}
		if (tk2dButton.instruct_button_clicked) {
			Instruction_Screen.SetActive (true);
		}
		// The instruction screen follows instruct_button_clicked every frame, so clearing that
		// flag anywhere hides the screen on the next frame.
		if(!tk2dButton.instruct_button_clicked){
			Instruction_Screen.SetActive(false);
		}
		if (tk2dButton.achivement_back_clicked) {
			Achivement_Screen.SetActive (false);
			tk2dButton.achivement_back_clicked = false;
			tk2dButton.achivement_button_clicked = false;
		}

	

		// The click only counts if the ray from Camera.main hits a collider, and the objects are
		// matched by exact name.
		if (Input.GetMouseButtonDown (0)) {
		
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			
			
			if (Physics.Raycast(ray , out hit) ){
				if( hit.collider.gameObject.name == "Play1")
				{
					jelly = false;
					button_clicked = true;
					is_stop_called = true;
				}	
				if( hit.collider.gameObject.name == "setting button")
				{
					setting_clicked = true;
				}
				if( hit.collider.gameObject.name == "help button")
				{
					help_clicked = true;
				}			
			}
		} 
		if (button_clicked) {
			// Example: with deltaTime 0.016 the factor is about 0.032, so the scale creeps toward
			// 1.5 and the swell ends once x passes 1.2.
			play.transform.localScale = Vector3.Lerp (base_scale, new Vector3(1.5f,1.5f,1f), Time.deltaTime *2);
			if(play.transform.localScale.x > 1.2f)
			{
				button_clicked = false;
			}
		}
		if (!button_clicked) {
			// This shrink toward 1 runs every frame the button is not swelling, but when jelly is
			// true the wobble further down sets the scale after it, so the wobble wins.
			play.transform.localScale = Vector3.Lerp(base_scale, new Vector3(1,1,1), Time.deltaTime *6.5f);
			// is_stop_called is set by the play click and cleared here, so stop runs once per
			// click on the first shrinking frame still above 1.1.
			if(play.transform.localScale.x > 1.1 && is_stop_called){
				stop();
				is_stop_called = false;
			}
		}

			
		if (jelly) {
			counter += Time.deltaTime / 1.5f;
			// Sin lies in -1..1, so (s + 1) / 2 lies in 0..1 and the result lies in 1.0..1.1; x
			// uses sine and y cosine, so they swell out of step.
			xvalue = (((Mathf.Sin (counter * 5)) + 1f) / 2f) * 0.1f + 1;
			yvalue = (((Mathf.Cos (counter * 5)) + 1f) / 2f) * 0.1f + 1;
			play.transform.localScale = new Vector3 (xvalue, yvalue, 1f);
		}

		if (arrow_effect) {
			counter += Time.deltaTime / 1.5f;
			yvalue = (((Mathf.Cos (counter * 5)) + 1f) / 2f) * 0.1f + 1;
			arrow.transform.localScale = new Vector3 ( 1f ,yvalue, 1f);
		}
	}

	/// <summary>
	/// The 0.3 s delay lets the shrink run before a screen opens.
	/// </summary>
	void stop()
	{
		StartCoroutine ("wait", 0.3f);
	}

	IEnumerator wait(float time){
		yield return new WaitForSeconds(time);
			jelly = true;
		// A stored value of 0 marks the first launch; setting it to 1 means every later play click
		// opens the mode screen instead.
		if (LockUnlockManager.Get_Game_start_time () == 0) {
			Instruction_Screen.SetActive(true);
			tk2dButton.instruct_button_clicked = true;
			tk2dButton.is_instruct_active = true;
			LockUnlockManager.Set_Game_start_time(1);
		} else {
			Mode_screen.SetActive (true);
			is_mode_screen_active = true;
			back_button.SetActive(true);
		}

	}

	/// <summary>
	/// Unity passes false when the app resumes, which makes the next Update clear
	/// is_rev_mov_active.
	/// </summary>
	void OnApplicationPause(bool pausestatus) {

		pausevalue = pausestatus;

	}
	/// <summary>
	/// Finds the object by its exact clone name and destroys it, then restores pausevalue and
	/// is_rev_mov_active to true.
	/// </summary>
	IEnumerator redmovedeactive(float time){
		yield return new WaitForSeconds(time);
		GameObject revmob_new = GameObject.Find ("revmob prefab(Clone)");
		Destroy (revmob_new);
		pausevalue = true;
		is_rev_mov_active = true;
	}



	public GameObject Revmob_object;
	public GameObject ok_button;
	public GameObject back_button;
	/// <summary>
	/// Both flags are set and cleared by the store and coin handlers in Update.
	/// </summary>
	public static bool is_store_screen_active;
	public static bool is_coin_screen_active;

}
