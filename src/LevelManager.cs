/*
 * Shows unlocked power-ups by reading unlock states from LockUnlockManager every frame. For each
 * state equal to 1, it hides the disabled placeholder and shows the matching container. A value
 * other than 1 leaves both objects as they are; nothing here locks an item again.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {

	public GameObject bomb_disable;
	public GameObject zapper_disable;
	public GameObject horizon_disable;
	public GameObject vertical_disable;
	public GameObject timer_disable;
	public GameObject reverse_disable;

	public GameObject Bomb_cointainer;
	public GameObject Zapper_cointainer;
	public GameObject Horizon_cointainer;
	public GameObject Vertical_cointainer;
	public GameObject Stopper_cointainer;
	public GameObject Reverse_cointainer;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Checking in Update rather than once in Start means an unlock made while the scene runs
		// appears on the next frame.
		if (LockUnlockManager.Get_bomb_unlock () == 1)
		{
			bomb_disable.SetActive(false);
			Bomb_cointainer.SetActive(true);
		}
		
		if (LockUnlockManager.Get_zapper_unlock () == 1)
		{
			zapper_disable.SetActive(false);
			Zapper_cointainer.SetActive(true);
		}
		
		if (LockUnlockManager.Get_horizon_unlock () == 1)
		{
			horizon_disable.SetActive(false);
			Horizon_cointainer.SetActive(true);
		}
		
		if (LockUnlockManager.Get_vertical_unlock () == 1)
		{
			vertical_disable.SetActive(false);
			Vertical_cointainer.SetActive(true);
		}
		
		// The timer unlock controls Stopper_cointainer.
		if (LockUnlockManager.Get_timer_unlock () == 1)
		{
			timer_disable.SetActive(false);
			Stopper_cointainer.SetActive(true);
		}
	}
}
