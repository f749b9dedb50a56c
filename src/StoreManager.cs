/*
 * Drives the store screen from LockUnlockManager values. On the first Update it reads the coin
 * balance into the static game_start_coin_value. While tk2dButton.deduct_coin is set, that figure
 * counts down toward tk2dButton.game_end_coin_value for display. Every frame it also refreshes the
 * second coin label, shows or greys out each power-up according to its unlock flag, and writes the
 * stock counts.
 */
using UnityEngine;

public class StoreManager : MonoBehaviour {
	
	public GameObject bomb_buy;
	public GameObject zapper_buy;
	public GameObject horizon_buy;
	public GameObject vertical_buy;
	public GameObject stopper_buy;
	public GameObject reverse_buy;
	
	public GameObject bomb;
	public GameObject zapper;
	public GameObject horizon;
	public GameObject vertical;
	public GameObject stopper;
	public GameObject reverse;
	
	public GameObject Bomb_count;
	public GameObject Zapper_count;
	public GameObject Horizon_count;
	public GameObject Vertical_count;
	public GameObject Timer_count;
	public GameObject Reverse_count;
	
	public GameObject Bomb_container;
	public GameObject Zapper_container;
	public GameObject Horizon_container;
	public GameObject Vertical_container;
	public GameObject Timer_container;
	public GameObject Reverse_container;
	
	public GameObject store_coin_cmount;
	
	public GameObject Coin_store_coin_amount;
	
	/// <summary>
	/// Balance shown during the count-down; it is static, so it is shared across instances and
	/// outlives this object.
	/// </summary>
	public static int game_start_coin_value;
	
	public GameObject coin_anim;
	
	/// <summary>
	/// Makes the first Update read the balance once, since Start is empty.
	/// </summary>
	public bool game_start = true;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(game_start)
		{
			game_start_coin_value = LockUnlockManager.Get_coin_value();
			store_coin_cmount.GetComponent<TextMesh>().text = game_start_coin_value.ToString();
			game_start = false;
		}
	
		if(tk2dButton.deduct_coin)
		{
			// Counts down 10 per frame while the balance is still at or above the end value; for
			// example, 50 down to 20 shows 40, 30 and 20 on three frames. On reaching the end
			// value exactly, a coin_anim is spawned at a fixed spot and the flag is cleared.
			if(game_start_coin_value >= tk2dButton.game_end_coin_value)
			{
				game_start_coin_value -= 10;
			
			if(game_start_coin_value == tk2dButton.game_end_coin_value)
			{
				game_start_coin_value = tk2dButton.game_end_coin_value;
				Instantiate(coin_anim , new Vector3(-0.27f , -6.98f , -10.65f) , Quaternion.identity);
				tk2dButton.deduct_coin = false;
			}
			
			store_coin_cmount.GetComponent<TextMesh>().text = game_start_coin_value.ToString();
			}
		}
		
		// This label reads the stored balance directly every frame, unlike store_coin_cmount
		// above.
		Coin_store_coin_amount.GetComponent<TextMesh>().text = LockUnlockManager.Get_coin_value().ToString();
		
		// Locked items get a grey sprite and have their buy button and stock box hidden.
		if(LockUnlockManager.Get_bomb_unlock() == 1)
		{
			bomb.GetComponent<tk2dSprite>().spriteId = 2;
			bomb_buy.SetActive(true);
			Bomb_container.SetActive(true);
		}
		else
		{
			bomb.GetComponent<tk2dSprite>().spriteId = 15;
			bomb_buy.SetActive(false);
			Bomb_container.SetActive(false);
		}
		
		if(LockUnlockManager.Get_zapper_unlock() == 1)
		{
			zapper.GetComponent<tk2dSprite>().spriteId = 7;
			zapper_buy.SetActive(true);
			Zapper_container.SetActive(true);
		}
		else
		{
			zapper.GetComponent<tk2dSprite>().spriteId = 16;
			zapper_buy.SetActive(false);
			Zapper_container.SetActive(false);
		}
		
		if(LockUnlockManager.Get_horizon_unlock() == 1)
		{
			horizon.GetComponent<tk2dSprite>().spriteId = 3;
			horizon_buy.SetActive(true);
			Horizon_container.SetActive(true);
		}
		else
		{
			horizon.GetComponent<tk2dSprite>().spriteId = 17;
			horizon_buy.SetActive(false);
			Horizon_container.SetActive(false);
		}
		
		if(LockUnlockManager.Get_vertical_unlock() == 1)
		{
			vertical.GetComponent<tk2dSprite>().spriteId = 6;
			vertical_buy.SetActive(true);
			Vertical_container.SetActive(true);
		}
		else
		{
			vertical.GetComponent<tk2dSprite>().spriteId = 18;
			vertical_buy.SetActive(false);
			Vertical_container.SetActive(false);
		}
		
		if(LockUnlockManager.Get_timer_unlock() == 1)
		{
			stopper.GetComponent<tk2dSprite>().spriteId = 5;
			stopper_buy.SetActive(true);
			Timer_container.SetActive(true);
		}
		else
		{
			stopper.GetComponent<tk2dSprite>().spriteId = 19;
			stopper_buy.SetActive(false);
			Timer_container.SetActive(false);
		}
		
		
		// Counts are written even for locked items, whose containers are hidden. The reverse item
		// has no unlock check here, so its container and sprite stay as set in the scene.
		Bomb_count.GetComponent<TextMesh>().text = LockUnlockManager.Get_Bomb_value().ToString();
		Zapper_count.GetComponent<TextMesh>().text = LockUnlockManager.Get_Zapper_value().ToString();
		Horizon_count.GetComponent<TextMesh>().text = LockUnlockManager.Get_Horizon_value().ToString();
		Vertical_count.GetComponent<TextMesh>().text = LockUnlockManager.Get_Vertical_value().ToString();
		Timer_count.GetComponent<TextMesh>().text = LockUnlockManager.Get_Stopper_value().ToString();
		Reverse_count.GetComponent<TextMesh>().text = LockUnlockManager.Get_reverse_value().ToString();
	}
}
