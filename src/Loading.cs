/*
 * Runs the splash sequence. Update steps the character through sprite frames until frame passes
 * 104, then plays the presents animation and starts a 0.7 s coroutine that sets tittle_anim_play.
 * FixedUpdate sees that flag, lets the title fall under gravity and starts a 3.5 s coroutine that
 * loads scene 1.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {

	public bool move = true;
	public bool animation_active = true;
	public bool start_anim = true;
	public static bool present_anim_play = false;
	public GameObject character;
	public GameObject Iceberg;
	public bool moveagain;
	public bool moveonceagain;
	public bool moveoncemore;
	public bool move_final;
	int frame;
	int time;
	float anim_time;
	public GameObject tittle;
	public GameObject present_art;

	public static bool tittle_anim_play;

	
	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {



		time++;
		Debug.Log (start_anim);
		if (start_anim == true) {
			// anim_time counts frames: the first sprite change comes at 11, then the reset to 7.5
			// gives a change every third frame (8.5, 9.5, 10.5).
			anim_time++;

			if(anim_time > 10)
			{
				character.GetComponent<tk2dSprite>().spriteId = frame;
				frame++;
				anim_time = 7.5f;
			}

			// Sprite ids 0 to 104 have been shown when frame passes 104.
			if (frame > 104){
			
			
				start_anim = false;
				present_anim_play = true;
				GetComponent<AudioSource>().enabled = false;
			}
		}
		if (present_anim_play == true) {
			present_art.animation.Play("presents_Up_anim");
			present_anim_play = false;
			// Starting by name passes 0.7f as the coroutine's time argument.
			StartCoroutine("play_tittle_anim", 0.7f);
				}
	}

	
	void FixedUpdate () {


		if (tittle_anim_play) {
			tittle_anim_play = false;
			tittle.GetComponent<Rigidbody>().useGravity = true;
			// Physics.gravity is a global setting, so this stronger pull acts on every rigidbody
			// in the scene, not just the title.
			Physics.gravity = new Vector3(0, -580, 0);
			StartCoroutine("PlaySplashScreen", 3.5f);
		}
	}

	IEnumerator PlaySplashScreen(float time)
	{
		yield return new WaitForSeconds(time);
		Resources.UnloadUnusedAssets ();
		Application.LoadLevel (1);
	}

	IEnumerator play_tittle_anim(float time)
	{
		yield return new WaitForSeconds(time);
		tittle_anim_play = true;
	}
}
