using UnityEngine;

/// <summary>
/// Placing this in a scene wipes every saved PlayerPrefs value, including coins and unlocks, when
/// the object starts.
/// </summary>
public class DeleteAllPrefs : MonoBehaviour {

	// Use this for initialization
	void Start () {
		PlayerPrefs.DeleteAll ();
	
	}

}
