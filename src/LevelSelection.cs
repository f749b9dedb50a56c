/*
 * Rebuilds the level buttons for the selected mode whenever initialiseContent is set, then loads a
 * game scene once a level is clicked. jellybelly sets the flag and currentSelectedMode, and
 * tk2dButton sets levelSelected.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelSelection : MonoBehaviour {
	public static bool initialiseContent = false;

	public GameObject BG;
	public List<GameObject> levelsGameObject = new List<GameObject>();
	public List<Sprite>BgList = new List<Sprite>();

	private int totalIteration = 1;
	// Use this for initialization
	void Start () {
		initialiseContent = true;
	}

	void Update () {

		if (gameObject.activeSelf && initialiseContent) {
			Debug.Log ("Called");
			initialiseContent = false;
			// currentSelectedMode starts at 1, so BgList must hold at least as many sprites as
			// there are modes.
			BG.GetComponent<SpriteRenderer>().sprite = BgList[jellybelly.currentSelectedMode-1];

			// Every button is first reset to sprite 2, disabled, with its child hidden, before the
			// unlocked ones are turned back on.
			for(int i = 0; i < levelsGameObject.Count; i++)
			{
				levelsGameObject[i].GetComponent<tk2dSprite>().spriteId = 2;
				levelsGameObject[i].GetComponent<tk2dButton>().enabled = false;
				levelsGameObject[i].transform.GetChild(0).gameObject.SetActive(false);
			}

			// Example: levelcount 6 in mode 1 gives 6 - 4 + 1 = 3 open buttons; levelcount 10 in
			// mode 2 gives 10 - 8 = 2. A levelcount of 24 or more keeps the previous
			// totalIteration.
			if (BubbleManager.levelcount < 9) {
				totalIteration = BubbleManager.levelcount - (4 * jellybelly.currentSelectedMode) + 1;
			} else if (BubbleManager.levelcount < 14) {
				totalIteration = BubbleManager.levelcount - (4 * jellybelly.currentSelectedMode);
			} else if (BubbleManager.levelcount < 19) {
				totalIteration = BubbleManager.levelcount - (4 * jellybelly.currentSelectedMode) - 1;
			}else if (BubbleManager.levelcount < 24) {
				totalIteration = BubbleManager.levelcount - (4 * jellybelly.currentSelectedMode) - 2;
			}

			for(int j = 0; j < totalIteration; j++)
			{
				// At most five buttons are unlocked however large totalIteration is.
				if(j < 5){
					Debug.Log ("--------------------" + jellybelly.currentSelectedMode);
					levelsGameObject[j].GetComponent<tk2dButton>().enabled = true;
					levelsGameObject[j].GetComponent<tk2dSprite>().spriteId = 3;
					levelsGameObject[j].transform.GetChild(0).gameObject.SetActive(true);
				}
			}
		}

		if (tk2dButton.levelSelected) {
			Debug.Log ("Called ---------------");
			tk2dButton.levelSelected = false;
			Resources.UnloadUnusedAssets ();
			// The scene index comes from levelcount alone, not from which button was clicked.
			Application.LoadLevel (CurrentGameMode ());
		}
	}

	/// <summary>
	/// Maps levelcount to scene 1 for 8 and below, 2 for 9 to 13, 3 for 14 to 18 and 4 for 19 to
	/// 23; anything above 23 keeps the default of 1.
	/// </summary>
	int CurrentGameMode(){
		int currentGameMode = 1;


		if (BubbleManager.levelcount <= 8) {
			currentGameMode = 1;
		}else if (BubbleManager.levelcount <= 13) {
			currentGameMode = 2;
		}else if (BubbleManager.levelcount <= 18) {
			currentGameMode = 3;
		}else if (BubbleManager.levelcount <= 23) {
			currentGameMode = 4;
		}

		return currentGameMode;
	}
}
