/*
 * Drives the menu scene with click and wait commands and checks which screens appear, which
 * buttons are enabled and what the save holds afterwards. Each test starts from Game.Start with an
 * empty save and first writes whatever save values it needs through LockUnlockManager. It then
 * clicks through the instructions, mode and level selection, the settings, the store and coin
 * screens, and the paging strips. Enabled reads the enabled flag of the named object's tk2dButton,
 * so the object must exist even while the button is off.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	static bool Enabled(string button)
	{
		return GameObject.Find(button).GetComponent<tk2dButton>().enabled;
	}

	[Fact]
	public void PlayShowsTheInstructionsOnceThenTheModes()
	{
		Game.Start(1, 0);
		Game.Do("click Play1", "wait 1");
		Assert.True(GameObject.Find("Instruction_Screen"));
		Assert.False(Enabled("prev_button"));
		Game.Do("click next_button", "click next_button");
		// Two next clicks leave the counter at 3, and prev is enabled from there.
		Assert.Equal(3, GameObject.Find("instruct_content").GetComponent<Content_position>().counter);
		Assert.True(Enabled("prev_button"));
		Game.Do("click next_button", "click next_button", "click next_button", "wait 0.1");
		Assert.False(Enabled("next_button"));
		// Five next clicks in all reach the page where next is off; one prev click then reads 5,
		// so the counter stood at 6.
		Game.Do("click prev_button", "wait 0.1");
		Assert.Equal(5, GameObject.Find("instruct_content").GetComponent<Content_position>().counter);
		Game.Do("click instruction_back_button", "wait 0.1");
		Assert.False(GameObject.Find("Instruction_Screen"));
		// The second Play1 click goes straight to the modes, because the instructions are shown
		// only the first time.
		Game.Do("click Play1", "wait 1");
		Assert.False(GameObject.Find("Instruction_Screen"));
		Assert.True(GameObject.Find("Mode_screen"));
	}

	[Fact]
	public void ALevelOfTheSelectionLoadsItsModesScene()
	{
		Game.Start(1, 0);
		LockUnlockManager.Set_Game_start_time(1);
		// An empty save reads 4 with only level 1 pickable; raising the value to 9 makes level 5
		// pickable.
		LockUnlockManager.Set_UnlockedLevel(9);
		Game.Do("click Play1", "wait 1");
		Assert.False(GameObject.Find("mode2_button_clicked"));
		Game.Do("click mode1_button_clicked", "wait 0.1");
		Assert.True(Enabled("level 5"));
		Game.Do("click level 1", "wait 0.5");
		// Level 1 of mode 1 loads the scene named "game play scene 2", not a scene numbered after
		// the level.
		Assert.Equal("game play scene 2", Application.loadedLevelName);
		Game.Do("click Ok_button_clicked", "wait 0.1");
		// Closing the goal pop-up saves the horizontal power-up and mode 2 as unlocked. Back in
		// the menu, mode2_button_clicked now exists, where it was absent before.
		Assert.Equal(1, LockUnlockManager.Get_horizon_unlock());
		Assert.Equal(1, LockUnlockManager.Get_mode_unlock2());
		Game.Do("click pause", "click pauseMenu_button_clicked", "wait 1", "click Play1", "wait 1");
		Assert.True(GameObject.Find("mode2_button_clicked"));
	}

	[Fact]
	public void OnlyTheUnlockedLevelsCanBePicked()
	{
		Game.Start(1, 0);
		LockUnlockManager.Set_Game_start_time(1);
		Game.Do("wait 0.1", "click Play1", "wait 1", "click mode1_button_clicked", "wait 0.1");
		Assert.True(Enabled("level 1"));
		// With the empty save's unlocked level of 4, only the first level button is enabled.
		Assert.False(Enabled("level 2"));
	}

	[Fact]
	public void TheSoundSwitchMutesTheGame()
	{
		Game.Start(1, 0);
		Game.Do("click setting button");
		Assert.True(GameObject.Find("setting_screen"));
		Game.Do("click is_sound_mute_active", "click setting_back");
		Assert.False(GameObject.Find("setting_screen"));
		Assert.True(tk2dButton.is_sound_mute_active);
		// Game.Start puts every static field back to its first value, which clears the flag. It is
		// set again by hand so the game scene can be checked to deactivate the AudioManager's
		// object.
		Game.Start(1);
		tk2dButton.is_sound_mute_active = true;
		Game.Do("wait 10", "click Ok_button_clicked");
		Assert.False(Singleton<AudioManager>.Instance.gameObject.activeSelf);
	}

	[Fact]
	public void TheStoreSellsAnUnlockedPowerUpTheCoinsCover()
	{
		Game.Start(1, 0);
		LockUnlockManager.Set_coin_value(150);
		LockUnlockManager.Set_bomb_unlock(1);
		LockUnlockManager.Set_horizon_unlock(1);
		Game.Do("click store_button_clicked", "wait 0.1");
		// The zapper was never unlocked, so its buy button is absent.
		Assert.False(GameObject.Find("zapper_buy"));
		Game.Do("click bomb_buy");
		// The bomb costs 100: 150 coins leave 50, and the bomb count reads 1.
		Assert.Equal(50, LockUnlockManager.Get_coin_value());
		Assert.Equal(1, LockUnlockManager.Get_Bomb_value());
		Assert.Equal("bomb_buy", CoinBuyManager.currentBuyButton);
		Game.Do("wait 0.5");
		Assert.Equal("50", Game.Text("store_coin_cmount"));
		Assert.Equal("1", Game.Text("Bomb_count"));
		// The 50 coins left do not cover the horizontal power-up, so the coins stay at 50 and its
		// label stays at 0.
		Game.Do("click horizon_buy", "wait 0.5");
		Assert.Equal(50, LockUnlockManager.Get_coin_value());
		Assert.Equal("0", Game.Text("Horizon_count"));
	}

	[Fact]
	public void TheMenuScreensOpenAndClose()
	{
		Game.Start(1, 0);
		LockUnlockManager.Set_coin_value(70);
		Game.Do("click store_button_clicked", "click more_button_clicked", "wait 0.1");
		Assert.True(GameObject.Find("Coin_store_screen") && !GameObject.Find("Store_screen"));
		// The coin store's label shows the 70 coins saved above.
		Assert.Equal("70", Game.Text("coin_store_coin_cmount"));
		Game.Do("click more_back_button_clicked");
		Assert.True(GameObject.Find("Store_screen") && !GameObject.Find("Coin_store_screen"));
		Game.Do("click more_button_clicked", "click coin_menu_button_clicked");
		// The coin menu button closes both store screens together.
		Assert.False(GameObject.Find("Store_screen") || GameObject.Find("Coin_store_screen"));
		Game.Do("click achivement_button_clicked");
		Assert.True(GameObject.Find("Achivement_Screen"));
		Game.Do("click achivement_back_clicked");
		Assert.False(GameObject.Find("Achivement_Screen"));
		Game.Do("click Credit_button_clicked");
		Assert.True(GameObject.Find("Credit_screen"));
		Game.Do("click Credit_back_clicked");
		Assert.False(GameObject.Find("Credit_screen"));
	}

	[Fact]
	public void TheStripsPageWithTheirArrows()
	{
		Game.Start(1, 0);
		Game.Do("click right_arrow_clicked", "wait 1");
		// A precision of 0 compares the values rounded to whole numbers, so any x that rounds to
		// -21 passes.
		Assert.Equal(-21.06f, GameObject.Find("powerups").transform.position.x, 0);
		Assert.True(GameObject.Find("left_arrow_clicked"));
		// Stopped at the right end, then two pages back: a right click goes one page again.
		for (int i = 0; i < 5; i++) Game.Do("click right_arrow_clicked", "wait 1");
		Game.Do("click left_arrow_clicked", "wait 1", "click left_arrow_clicked", "wait 1", "click right_arrow_clicked", "wait 1");
		// The strip may still be settling after the wait, so a range is checked instead of one
		// value.
		Assert.InRange(GameObject.Find("powerups").transform.position.x, -62f, -59f);
		Game.Do("click achivement_button_clicked", "click SnapToCenter right", "click SnapToCenter right");
		// The achievement strip moves 13 units a page: two right clicks give -26, and a left click
		// gives -13.
		Assert.Equal(-26f, GameObject.Find("SnapToCenter").transform.localPosition.x);
		Game.Do("click SnapToCenter left");
		Assert.Equal(-13f, GameObject.Find("SnapToCenter").transform.localPosition.x);
		Game.Do("click achivement_back_clicked", "click store_button_clicked", "click SnapToCenter1 right");
		Assert.Equal(-13f, GameObject.Find("SnapToCenter1").transform.localPosition.x);
		Game.Do("click more_button_clicked", "click SnapToCenter2 right", "click SnapToCenter2 right", "click SnapToCenter2 right");
		// Three pages right bring SnapToCenter2 to -39; its right button is then off, as no page
		// lies beyond.
		Assert.Equal(-39f, GameObject.Find("SnapToCenter2").transform.localPosition.x);
		Assert.False(Enabled("SnapToCenter2 right"));
	}
}
