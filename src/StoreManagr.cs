using UnityEngine;

/// <summary>
/// Shows the saved coin balance, refreshed every frame.
/// </summary>
public class StoreManagr : MonoBehaviour {
	
	public GameObject store_coin_cmount;
	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		store_coin_cmount.GetComponent<TextMesh>().text = LockUnlockManager.Get_coin_value().ToString();
	}
}
