using UnityEngine;

/// <summary>
/// Plays the panel animation when a tk2dButton raises a static flag, then clears that flag.
/// </summary>
public class Play_animation : MonoBehaviour {

	public GameObject Base;
	public GameObject arrow;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(tk2dButton.animation_up)
		{
			Base.animation.Play("UP_anim");
			// Clearing the flag makes the animation start once per click, not again every frame.
			tk2dButton.animation_up = false;
		}
		
		if(tk2dButton.animation_down)
		{
			Base.animation.Play("Down_anim");
			tk2dButton.animation_down = false;
		}
	
	}
}
