/*
 * Switches among the in-game pause, store and coin panels by polling static click flags that
 * tk2dButton sets. Each flag is cleared as soon as it is handled, so one click acts once. The
 * coin-menu flag leaves the scene and loads scene 0.
 */
using UnityEngine;

public class GamePageStoreCoinScreen : MonoBehaviour {

	public GameObject coin_screen;
	public GameObject store_screen;
	public GameObject pause_screen;
	// Use this for initialization
	void Start () {
		// All three panels start hidden; only a click flag shows one.
		coin_screen.SetActive (false);
		store_screen.SetActive (false);
		pause_screen.SetActive (false);

	}
	
	// Update is called once per frame
	void Update () {
		if (tk2dButton.pauseStore_button_clicked) {
			tk2dButton.pauseStore_button_clicked = false;
			store_screen.SetActive(true);
			pause_screen.SetActive(false);
			coin_screen.SetActive(false);
		}
		// This branch leaves pause_screen as it was.
		if (tk2dButton.game_more_button_clicked) {
			tk2dButton.game_more_button_clicked = false;
			coin_screen.SetActive(true);
			store_screen.SetActive(false);
		}
		if (tk2dButton.game_back_button_clicked) {
			tk2dButton.game_back_button_clicked = false;
			pause_screen.SetActive (true);
			coin_screen.SetActive (false);
			store_screen.SetActive (false);
		}
		if (tk2dButton.game_coin_back_button_clicked) {
			tk2dButton.game_coin_back_button_clicked = false;
			coin_screen.SetActive (false);
			store_screen.SetActive (true);
		}
		// Clearing the static flag before loading matters because static fields keep their values
		// across scene loads.
		if (tk2dButton.game_coin_menu_button_clicked) {
			tk2dButton.game_coin_menu_button_clicked = false;
			
			Application.LoadLevel (0);
		}
	}
}
