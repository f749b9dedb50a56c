/*
 * Turns taps during play into static flags that the BubbleManager reads. A 2D raycast at the tap
 * selects the target. The container, panel collider and background set or clear swap and
 * hold_fire, and each power-up object raises its matching BubbleManager request. Pausing disables
 * the BubbleManager. Resuming waits 0.8 seconds, then hides the shade, re-enables the
 * BubbleManager and any rocket clone, and turns the power-up colliders back on.
 */
using UnityEngine;
using System.Collections;

public class pauseme : MonoBehaviour {
	public GameObject black_shade;
	public GameObject powerup;
	public GameObject bomb;
	public GameObject zapper;
	public GameObject timer;
	public GameObject horizon;
	public GameObject vertical;
	public GameObject reverse;
	public GameObject rocket;
	/// <summary>
	/// These static flags are shared across instances and keep their values between scene loads
	/// unless some script resets them.
	/// </summary>
	public static bool zapper_button_clicked;
	public static bool timer_button_click;
	public static bool horizon_button_click;
	public static bool vertical_button_click;
	public static bool reverse_button_click;
	public static bool bomb_button_click = false;
	public BubbleManager bubble_manager_obj;
		public static  bool swap;
		public static bool hold_fire;

		public GameObject Negetive_Character;

		int j;
	// Use this for initialization
	void Start () {
		bubble_manager_obj = GameObject.Find("Controller").GetComponent<BubbleManager>();
		swap = false;
	
	}
	
	// Update is called once per frame
	void Update () {

	
	if (Input.GetMouseButtonDown (0)) {
				RaycastHit2D hit = Physics2D.Raycast (Camera.main.ScreenToWorldPoint (Input.mousePosition), Vector2.zero);
			// A tap on empty space returns here, before any collider name is read.
			if(hit.collider == null)
				{
					return;
				}
				if (hit.collider.gameObject.name == "container") {
				// Tapping the container sets both swap and hold_fire; the panel collider sets only
				// hold_fire, and the background clears hold_fire.
				swap = true;
		
				hold_fire = true;

						
				}
		if(hit.collider.gameObject.name == "panel collider")
		{
		
			hold_fire = true;
		
			}

		if(hit.collider.gameObject.name == "Background")
		{
			hold_fire =false;
			
		}
			// A tap on a power-up asks the BubbleManager for it; the BubbleManager spends the charge.
			if(hit.collider.gameObject == bomb)
			{
				BubbleManager.checkbomb = true;
			}
			if(hit.collider.gameObject == zapper)
			{
				BubbleManager.checkzapper = true;
			}
			if(hit.collider.gameObject == horizon)
			{
				BubbleManager.checkhorizon = true;
			}
			if(hit.collider.gameObject == vertical)
			{
				BubbleManager.checkvertical = true;
			}
			if(hit.collider.gameObject == timer)
			{
				BubbleManager.timesave_button_click = true;
			}
			// The reverse power-up is only requested while its stored count from LockUnlockManager
			// is above zero.
			if(hit.collider.gameObject == reverse && LockUnlockManager.Get_reverse_value() > 0)
			{
				BubbleManager.checktop = 2;
			}
			// Resume and Menu on the pause screen start the BubbleManager again, which reads them.
			if(tk2dButton.resume_button_clicked || tk2dButton.pauseMenu_button_clicked)
			{
				stop();
			}
			// The static pause flag is cleared after use, so later frames do not disable the
			// BubbleManager again for the same press.
			if(tk2dButton.pause_button_clicked)
			{

				hold_fire = true;
				GameObject.Find("Controller").GetComponent<BubbleManager>().enabled = false;
				tk2dButton.pause_button_clicked = false;
		 	}
		
		}

		
	}

	IEnumerator waitforpower(float time) 
	{
		yield return new WaitForSeconds(time);
		black_shade.SetActive(true);
	}

	void stop()
	{
		StartCoroutine("wait", 0.8f);  
	}
	IEnumerator wait(float time) 
	{
		yield return new WaitForSeconds(time);
		black_shade.SetActive(false);
		GameObject.Find("Controller").GetComponent<BubbleManager>().enabled = true;
		// The rocket clone is looked up by its instantiated name, and only if it exists are its
		// renderer and path script switched back on.
		if(GameObject.Find("rocket(Clone)"))
				{
					GameObject.Find("rocket(Clone)").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("rocket(Clone)").GetComponent<Beijer_path>().enabled = true;
				}
		powerup.GetComponent<BoxCollider2D>().enabled = true;
		bomb.GetComponent<BoxCollider2D>().enabled = true;
		zapper.GetComponent<BoxCollider2D>().enabled = true;
		vertical.GetComponent<BoxCollider2D>().enabled = true; 
		horizon.GetComponent<BoxCollider2D>().enabled = true;
		reverse.GetComponent<BoxCollider2D>().enabled = true;

	}

	void stop2()
	{
		StartCoroutine("waitme", 0.5f);  
	}
	IEnumerator waitme(float timeme) 
	{
		yield return new WaitForSeconds(timeme);
		black_shade.SetActive(false);
		GameObject.Find("Controller").GetComponent<BubbleManager>().enabled = true;
		timer.GetComponent<BoxCollider2D>().enabled = true;
		powerup.GetComponent<BoxCollider2D>().enabled = true;
		// The levelcount is held at 25 for five seconds, because start schedules waitme1, which
		// then sets levelcount to j.
		BubbleManager.levelcount = 25;
		start();
		
	}

	void start()
	{
		
		StartCoroutine("waitme1", 5.0f);  
	}
	IEnumerator waitme1(float time1) 
	{
		yield return new WaitForSeconds(time1);
		BubbleManager.levelcount = j;
	}
}
