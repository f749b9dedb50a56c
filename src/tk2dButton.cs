using System.Reflection;
using UnityEngine;

/// <summary>
/// The game's button. A mouse press on its own collider, while it is enabled and on an active
/// object, raises the static flag that it names, which the screens read and clear. A store buy
/// button spends its price from the saved coins instead and adds one to the item's stock.
/// </summary>
public class tk2dButton : MonoBehaviour
{
	public static bool Credit_back_clicked;
	public static bool Credit_button_clicked;
	public static bool Ok_button_clicked;
	public static bool achivement_back_clicked;
	public static bool achivement_button_clicked;
	public static bool animation_down;
	public static bool animation_up;
	public static bool coin_menu_button_clicked;
	public static bool deduct_coin;
	public static bool game_back_button_clicked;
	public static bool game_coin_back_button_clicked;
	public static bool game_coin_menu_button_clicked;
	public static bool game_more_button_clicked;
	public static bool instruct_button_clicked;
	public static bool instruct_nextbutton_clicked;
	public static bool instruct_prevbutton_clicked;
	public static bool is_inst_back;
	public static bool is_instruct_active;
	public static bool is_sound_mute_active;
	public static bool left_arrow_clicked;
	public static bool left_button_clicked;
	public static bool levelSelected;
	public static bool levelselection_back_clicked;
	public static bool mode1_button_clicked;
	public static bool mode2_button_clicked;
	public static bool mode3_button_clicked;
	public static bool mode4_button_clicked;
	public static bool mode_back_clicked;
	public static bool more_back_button_clicked;
	public static bool more_button_clicked;
	public static bool next_button_clicked;
	public static bool pauseMenu_button_clicked;
	public static bool pauseStore_button_clicked;
	public static bool pause_button_clicked;
	public static bool replay_button_clicked;
	public static bool resume_button_clicked;
	public static bool right_arrow_clicked;
	public static bool right_button_clicked;
	public static bool setting_back;
	public static bool setting_button_clicked;
	public static bool store_back;
	public static bool store_button_clicked;
	/// <summary>
	/// The balance after the last purchase, which StoreManager counts down to.
	/// </summary>
	public static int game_end_coin_value;

	/// <summary>
	/// The static flag this button raises; the object's name where none is set.
	/// </summary>
	public string flag;
	/// <summary>
	/// What the flag is set to: false for a button that closes what another opened.
	/// </summary>
	public bool value = true;
	/// <summary>
	/// Coins a store buy button costs, a multiple of 10; 0 for any other button.
	/// </summary>
	public int price;

	private void Update()
	{
		RaycastHit hit;
		if (!Input.GetMouseButtonDown(0) || !Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit) || hit.collider.gameObject != gameObject)
		{
			return;
		}
		if (price > 0)
		{
			Buy();
			return;
		}
		FieldInfo field = typeof(tk2dButton).GetField(string.IsNullOrEmpty(flag) ? name : flag);
		// The sound switch toggles; every other flag takes the button's value.
		field.SetValue(null, field.Name == "is_sound_mute_active" ? !(bool)field.GetValue(null) : value);
	}

	/// <summary>
	/// A purchase the balance does not cover changes nothing.
	/// </summary>
	private void Buy()
	{
		int coins = LockUnlockManager.Get_coin_value();
		if (coins < price)
		{
			return;
		}
		LockUnlockManager.Set_coin_value(coins - price);
		game_end_coin_value = coins - price;
		deduct_coin = true;
		CoinBuyManager.currentBuyButton = name;
		switch (name)
		{
		case "bomb_buy":
			LockUnlockManager.Set_Bomb_value(LockUnlockManager.Get_Bomb_value() + 1);
			break;
		case "zapper_buy":
			LockUnlockManager.Set_Zapper_value(LockUnlockManager.Get_Zapper_value() + 1);
			break;
		case "horizon_buy":
			LockUnlockManager.Set_Horizon_value(LockUnlockManager.Get_Horizon_value() + 1);
			break;
		case "vertical_buy":
			LockUnlockManager.Set_Vertical_value(LockUnlockManager.Get_Vertical_value() + 1);
			break;
		case "stopper_buy":
			LockUnlockManager.Set_Stopper_value(LockUnlockManager.Get_Stopper_value() + 1);
			break;
		case "reverse_buy":
			LockUnlockManager.Set_reverse_value(LockUnlockManager.Get_reverse_value() + 1);
			break;
		}
	}
}
