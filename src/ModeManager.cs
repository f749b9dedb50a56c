/*
 * Each frame, asks LockUnlockManager whether modes 2, 3 and 4 are unlocked (a value of 1), and for
 * each one that is, shows its button and switches its background to sprite 3, 4 or 5. Nothing here
 * hides them again.
 */
using UnityEngine;

public class ModeManager : MonoBehaviour {
	
	public GameObject mode2_button;
	public GameObject mode3_button;
	public GameObject mode4_button;
	
	public GameObject mode2_bg;
	public GameObject mode3_bg;
	public GameObject mode4_bg;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
		if(LockUnlockManager.Get_mode_unlock2() == 1)
		{
			mode2_button.SetActive(true);
			mode2_bg.GetComponent<tk2dSprite>().spriteId = 3;
		}
		
		if(LockUnlockManager.Get_mode_unlock3() == 1)
		{
			mode3_button.SetActive(true);
			mode3_bg.GetComponent<tk2dSprite>().spriteId = 4;
		}
		
		if(LockUnlockManager.Get_mode_unlock4() == 1)
		{
			mode4_button.SetActive(true);
			mode4_bg.GetComponent<tk2dSprite>().spriteId = 5;
		}
	}
}
