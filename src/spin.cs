/*
 * Plays three star animations in a chain. star2's left animation runs on the first frame, star3's
 * right animation 0.2 seconds later, and star1's down animation 0.3 seconds after that.
 */
using UnityEngine;
using System.Collections;

public class spin : MonoBehaviour {
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;
	public bool is_right_anim;
	public bool is_down_anim;
	public bool is_left_anim=true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(is_left_anim)
		{
			star2.animation.Play("star_left_anim");
			// Each flag is cleared as soon as its animation is played, so every animation starts
			// once per trigger.
			is_left_anim = false;
			StartCoroutine("start_next_anim",0.2f);
		}
		if(is_right_anim)
		{
			star3.animation.Play("star_right_anim");
			is_right_anim = false;
			StartCoroutine("start_next1_anim",0.3f);
		}
		if(is_down_anim)
		{
			star1.animation.Play("star_down_anim");
			is_down_anim = false;
		}
	
	}
	IEnumerator start_next_anim(float time)
	{
		yield return new WaitForSeconds(time);
		is_right_anim = true;
	}
	IEnumerator start_next1_anim(float time)
	{
		yield return new WaitForSeconds(time);
		is_down_anim = true;
	}
}
