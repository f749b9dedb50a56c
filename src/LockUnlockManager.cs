/*
 * Reads and writes the game's saved ints through PlayerPrefs, one key a value. Each Get returns
 * the stored int for its key, or 0 where the key was never stored, except Get_UnlockedLevel, which
 * falls back to 4. Each Set replaces the stored value with any int given, without range checks and
 * without calling PlayerPrefs.Save. Get_total_achivement reads the thirty achivement keys in turn
 * and counts those equal to 1.
 */
using UnityEngine;

/// <summary>
/// The saved progress: one int in PlayerPrefs for each name, 0 where nothing is saved.
/// </summary>
public static class LockUnlockManager
{
	/// <summary>
	/// The key is the method's name without Get_ or Set_, spelt exactly as written, here
	/// achivement1.
	/// </summary>
	public static int Get_achivement1() { return PlayerPrefs.GetInt("achivement1"); }
	/// <summary>
	/// Any int is stored; a value of 2 is kept and read back, yet Get_total_achivement skips it
	/// because it counts only 1.
	/// </summary>
	public static void Set_achivement1(int value) { PlayerPrefs.SetInt("achivement1", value); }
	/// <summary>
	/// Each achievement number is appended to achivement without padding, so the second one lives
	/// under achivement2.
	/// </summary>
	public static int Get_achivement2() { return PlayerPrefs.GetInt("achivement2"); }
	public static void Set_achivement2(int value) { PlayerPrefs.SetInt("achivement2", value); }
	public static int Get_achivement3() { return PlayerPrefs.GetInt("achivement3"); }
	public static void Set_achivement3(int value) { PlayerPrefs.SetInt("achivement3", value); }
	public static int Get_achivement4() { return PlayerPrefs.GetInt("achivement4"); }
	public static void Set_achivement4(int value) { PlayerPrefs.SetInt("achivement4", value); }
	public static int Get_achivement5() { return PlayerPrefs.GetInt("achivement5"); }
	public static void Set_achivement5(int value) { PlayerPrefs.SetInt("achivement5", value); }
	/// <summary>
	/// Reading an achievement never written returns 0, which Get_total_achivement treats as not
	/// set.
	/// </summary>
	public static int Get_achivement6() { return PlayerPrefs.GetInt("achivement6"); }
	public static void Set_achivement6(int value) { PlayerPrefs.SetInt("achivement6", value); }
	public static int Get_achivement7() { return PlayerPrefs.GetInt("achivement7"); }
	public static void Set_achivement7(int value) { PlayerPrefs.SetInt("achivement7", value); }
	public static int Get_achivement8() { return PlayerPrefs.GetInt("achivement8"); }
	public static void Set_achivement8(int value) { PlayerPrefs.SetInt("achivement8", value); }
	public static int Get_achivement9() { return PlayerPrefs.GetInt("achivement9"); }
	public static void Set_achivement9(int value) { PlayerPrefs.SetInt("achivement9", value); }
	/// <summary>
	/// Two digits, achivement10: the counting loop builds the same string from "achivement" + 10,
	/// so both find one key.
	/// </summary>
	public static int Get_achivement10() { return PlayerPrefs.GetInt("achivement10"); }
	public static void Set_achivement10(int value) { PlayerPrefs.SetInt("achivement10", value); }
	public static int Get_achivement11() { return PlayerPrefs.GetInt("achivement11"); }
	public static void Set_achivement11(int value) { PlayerPrefs.SetInt("achivement11", value); }
	public static int Get_achivement12() { return PlayerPrefs.GetInt("achivement12"); }
	public static void Set_achivement12(int value) { PlayerPrefs.SetInt("achivement12", value); }
	public static int Get_achivement13() { return PlayerPrefs.GetInt("achivement13"); }
	public static void Set_achivement13(int value) { PlayerPrefs.SetInt("achivement13", value); }
	public static int Get_achivement14() { return PlayerPrefs.GetInt("achivement14"); }
	public static void Set_achivement14(int value) { PlayerPrefs.SetInt("achivement14", value); }
	/// <summary>
	/// Setting one achievement changes no other key; the fifteenth and sixteenth are stored apart.
	/// </summary>
	public static int Get_achivement15() { return PlayerPrefs.GetInt("achivement15"); }
	public static void Set_achivement15(int value) { PlayerPrefs.SetInt("achivement15", value); }
	public static int Get_achivement16() { return PlayerPrefs.GetInt("achivement16"); }
	public static void Set_achivement16(int value) { PlayerPrefs.SetInt("achivement16", value); }
	public static int Get_achivement17() { return PlayerPrefs.GetInt("achivement17"); }
	public static void Set_achivement17(int value) { PlayerPrefs.SetInt("achivement17", value); }
	public static int Get_achivement18() { return PlayerPrefs.GetInt("achivement18"); }
	public static void Set_achivement18(int value) { PlayerPrefs.SetInt("achivement18", value); }
	public static int Get_achivement19() { return PlayerPrefs.GetInt("achivement19"); }
	public static void Set_achivement19(int value) { PlayerPrefs.SetInt("achivement19", value); }
	/// <summary>
	/// Storing 1 here raises Get_total_achivement by one; storing 0 again lowers it.
	/// </summary>
	public static int Get_achivement20() { return PlayerPrefs.GetInt("achivement20"); }
	public static void Set_achivement20(int value) { PlayerPrefs.SetInt("achivement20", value); }
	public static int Get_achivement21() { return PlayerPrefs.GetInt("achivement21"); }
	public static void Set_achivement21(int value) { PlayerPrefs.SetInt("achivement21", value); }
	public static int Get_achivement22() { return PlayerPrefs.GetInt("achivement22"); }
	public static void Set_achivement22(int value) { PlayerPrefs.SetInt("achivement22", value); }
	public static int Get_achivement23() { return PlayerPrefs.GetInt("achivement23"); }
	public static void Set_achivement23(int value) { PlayerPrefs.SetInt("achivement23", value); }
	public static int Get_achivement24() { return PlayerPrefs.GetInt("achivement24"); }
	public static void Set_achivement24(int value) { PlayerPrefs.SetInt("achivement24", value); }
	public static int Get_achivement25() { return PlayerPrefs.GetInt("achivement25"); }
	public static void Set_achivement25(int value) { PlayerPrefs.SetInt("achivement25", value); }
	public static int Get_achivement26() { return PlayerPrefs.GetInt("achivement26"); }
	public static void Set_achivement26(int value) { PlayerPrefs.SetInt("achivement26", value); }
	public static int Get_achivement27() { return PlayerPrefs.GetInt("achivement27"); }
	public static void Set_achivement27(int value) { PlayerPrefs.SetInt("achivement27", value); }
	public static int Get_achivement28() { return PlayerPrefs.GetInt("achivement28"); }
	public static void Set_achivement28(int value) { PlayerPrefs.SetInt("achivement28", value); }
	public static int Get_achivement29() { return PlayerPrefs.GetInt("achivement29"); }
	public static void Set_achivement29(int value) { PlayerPrefs.SetInt("achivement29", value); }
	/// <summary>
	/// The last achievement key; the loop in Get_total_achivement stops at 30, so it counts this
	/// key and none beyond.
	/// </summary>
	public static int Get_achivement30() { return PlayerPrefs.GetInt("achivement30"); }
	public static void Set_achivement30(int value) { PlayerPrefs.SetInt("achivement30", value); }
	/// <summary>
	/// Lower-case bomb in this key, capital Bomb in the two that follow; each key is read only by
	/// its own spelling.
	/// </summary>
	public static int Get_bomb_unlock() { return PlayerPrefs.GetInt("bomb_unlock"); }
	public static void Set_bomb_unlock(int value) { PlayerPrefs.SetInt("bomb_unlock", value); }
	/// <summary>
	/// Stored as given: Set_Bomb_value(Get_Bomb_value() - 1) from 0 leaves -1.
	/// </summary>
	public static int Get_Bomb_value() { return PlayerPrefs.GetInt("Bomb_value"); }
	public static void Set_Bomb_value(int value) { PlayerPrefs.SetInt("Bomb_value", value); }
	/// <summary>
	/// A key apart from Bomb_value; writing either leaves the other as it was.
	/// </summary>
	public static int Get_Bomb_value_first() { return PlayerPrefs.GetInt("Bomb_value_first"); }
	public static void Set_Bomb_value_first(int value) { PlayerPrefs.SetInt("Bomb_value_first", value); }
	/// <summary>
	/// No bounds here: Set_coin_value(Get_coin_value() - 100) from 50 stores -50.
	/// </summary>
	public static int Get_coin_value() { return PlayerPrefs.GetInt("coin_value"); }
	public static void Set_coin_value(int value) { PlayerPrefs.SetInt("coin_value", value); }
	/// <summary>
	/// Held as an int like every value here, so whatever is stored must fit the int range.
	/// </summary>
	public static int Get_Game_start_time() { return PlayerPrefs.GetInt("Game_start_time"); }
	public static void Set_Game_start_time(int value) { PlayerPrefs.SetInt("Game_start_time", value); }
	/// <summary>
	/// Lower-case horizon in this key, capital Horizon in the two below.
	/// </summary>
	public static int Get_horizon_unlock() { return PlayerPrefs.GetInt("horizon_unlock"); }
	public static void Set_horizon_unlock(int value) { PlayerPrefs.SetInt("horizon_unlock", value); }
	/// <summary>
	/// Reads 0 until first stored.
	/// </summary>
	public static int Get_Horizon_value() { return PlayerPrefs.GetInt("Horizon_value"); }
	public static void Set_Horizon_value(int value) { PlayerPrefs.SetInt("Horizon_value", value); }
	/// <summary>
	/// Its own key, separate from Horizon_value.
	/// </summary>
	public static int Get_Horizon_value_first() { return PlayerPrefs.GetInt("Horizon_value_first"); }
	public static void Set_Horizon_value_first(int value) { PlayerPrefs.SetInt("Horizon_value_first", value); }
	/// <summary>
	/// Only modes 2 to 4 have a key here; there is no mode_unlock1.
	/// </summary>
	public static int Get_mode_unlock2() { return PlayerPrefs.GetInt("mode_unlock2"); }
	public static void Set_mode_unlock2(int value) { PlayerPrefs.SetInt("mode_unlock2", value); }
	public static int Get_mode_unlock3() { return PlayerPrefs.GetInt("mode_unlock3"); }
	public static void Set_mode_unlock3(int value) { PlayerPrefs.SetInt("mode_unlock3", value); }
	/// <summary>
	/// The highest mode key; each reads 0 until set.
	/// </summary>
	public static int Get_mode_unlock4() { return PlayerPrefs.GetInt("mode_unlock4"); }
	public static void Set_mode_unlock4(int value) { PlayerPrefs.SetInt("mode_unlock4", value); }
	/// <summary>
	/// These thirty notice keys are apart from the achivement keys, and Get_total_achivement never
	/// reads them.
	/// </summary>
	public static int Get_notice_achivement1() { return PlayerPrefs.GetInt("notice_achivement1"); }
	public static void Set_notice_achivement1(int value) { PlayerPrefs.SetInt("notice_achivement1", value); }
	public static int Get_notice_achivement2() { return PlayerPrefs.GetInt("notice_achivement2"); }
	public static void Set_notice_achivement2(int value) { PlayerPrefs.SetInt("notice_achivement2", value); }
	public static int Get_notice_achivement3() { return PlayerPrefs.GetInt("notice_achivement3"); }
	public static void Set_notice_achivement3(int value) { PlayerPrefs.SetInt("notice_achivement3", value); }
	public static int Get_notice_achivement4() { return PlayerPrefs.GetInt("notice_achivement4"); }
	public static void Set_notice_achivement4(int value) { PlayerPrefs.SetInt("notice_achivement4", value); }
	public static int Get_notice_achivement5() { return PlayerPrefs.GetInt("notice_achivement5"); }
	public static void Set_notice_achivement5(int value) { PlayerPrefs.SetInt("notice_achivement5", value); }
	public static int Get_notice_achivement6() { return PlayerPrefs.GetInt("notice_achivement6"); }
	public static void Set_notice_achivement6(int value) { PlayerPrefs.SetInt("notice_achivement6", value); }
	public static int Get_notice_achivement7() { return PlayerPrefs.GetInt("notice_achivement7"); }
	public static void Set_notice_achivement7(int value) { PlayerPrefs.SetInt("notice_achivement7", value); }
	public static int Get_notice_achivement8() { return PlayerPrefs.GetInt("notice_achivement8"); }
	public static void Set_notice_achivement8(int value) { PlayerPrefs.SetInt("notice_achivement8", value); }
	public static int Get_notice_achivement9() { return PlayerPrefs.GetInt("notice_achivement9"); }
	public static void Set_notice_achivement9(int value) { PlayerPrefs.SetInt("notice_achivement9", value); }
	/// <summary>
	/// notice_achivement10 and achivement10 are different keys; writing one leaves the other.
	/// </summary>
	public static int Get_notice_achivement10() { return PlayerPrefs.GetInt("notice_achivement10"); }
	public static void Set_notice_achivement10(int value) { PlayerPrefs.SetInt("notice_achivement10", value); }
	public static int Get_notice_achivement11() { return PlayerPrefs.GetInt("notice_achivement11"); }
	public static void Set_notice_achivement11(int value) { PlayerPrefs.SetInt("notice_achivement11", value); }
	public static int Get_notice_achivement12() { return PlayerPrefs.GetInt("notice_achivement12"); }
	public static void Set_notice_achivement12(int value) { PlayerPrefs.SetInt("notice_achivement12", value); }
	public static int Get_notice_achivement13() { return PlayerPrefs.GetInt("notice_achivement13"); }
	public static void Set_notice_achivement13(int value) { PlayerPrefs.SetInt("notice_achivement13", value); }
	public static int Get_notice_achivement14() { return PlayerPrefs.GetInt("notice_achivement14"); }
	public static void Set_notice_achivement14(int value) { PlayerPrefs.SetInt("notice_achivement14", value); }
	public static int Get_notice_achivement15() { return PlayerPrefs.GetInt("notice_achivement15"); }
	public static void Set_notice_achivement15(int value) { PlayerPrefs.SetInt("notice_achivement15", value); }
	public static int Get_notice_achivement16() { return PlayerPrefs.GetInt("notice_achivement16"); }
	public static void Set_notice_achivement16(int value) { PlayerPrefs.SetInt("notice_achivement16", value); }
	public static int Get_notice_achivement17() { return PlayerPrefs.GetInt("notice_achivement17"); }
	public static void Set_notice_achivement17(int value) { PlayerPrefs.SetInt("notice_achivement17", value); }
	public static int Get_notice_achivement18() { return PlayerPrefs.GetInt("notice_achivement18"); }
	public static void Set_notice_achivement18(int value) { PlayerPrefs.SetInt("notice_achivement18", value); }
	public static int Get_notice_achivement19() { return PlayerPrefs.GetInt("notice_achivement19"); }
	public static void Set_notice_achivement19(int value) { PlayerPrefs.SetInt("notice_achivement19", value); }
	public static int Get_notice_achivement20() { return PlayerPrefs.GetInt("notice_achivement20"); }
	public static void Set_notice_achivement20(int value) { PlayerPrefs.SetInt("notice_achivement20", value); }
	public static int Get_notice_achivement21() { return PlayerPrefs.GetInt("notice_achivement21"); }
	public static void Set_notice_achivement21(int value) { PlayerPrefs.SetInt("notice_achivement21", value); }
	public static int Get_notice_achivement22() { return PlayerPrefs.GetInt("notice_achivement22"); }
	public static void Set_notice_achivement22(int value) { PlayerPrefs.SetInt("notice_achivement22", value); }
	public static int Get_notice_achivement23() { return PlayerPrefs.GetInt("notice_achivement23"); }
	public static void Set_notice_achivement23(int value) { PlayerPrefs.SetInt("notice_achivement23", value); }
	public static int Get_notice_achivement24() { return PlayerPrefs.GetInt("notice_achivement24"); }
	public static void Set_notice_achivement24(int value) { PlayerPrefs.SetInt("notice_achivement24", value); }
	public static int Get_notice_achivement25() { return PlayerPrefs.GetInt("notice_achivement25"); }
	public static void Set_notice_achivement25(int value) { PlayerPrefs.SetInt("notice_achivement25", value); }
	public static int Get_notice_achivement26() { return PlayerPrefs.GetInt("notice_achivement26"); }
	public static void Set_notice_achivement26(int value) { PlayerPrefs.SetInt("notice_achivement26", value); }
	public static int Get_notice_achivement27() { return PlayerPrefs.GetInt("notice_achivement27"); }
	public static void Set_notice_achivement27(int value) { PlayerPrefs.SetInt("notice_achivement27", value); }
	public static int Get_notice_achivement28() { return PlayerPrefs.GetInt("notice_achivement28"); }
	public static void Set_notice_achivement28(int value) { PlayerPrefs.SetInt("notice_achivement28", value); }
	public static int Get_notice_achivement29() { return PlayerPrefs.GetInt("notice_achivement29"); }
	public static void Set_notice_achivement29(int value) { PlayerPrefs.SetInt("notice_achivement29", value); }
	/// <summary>
	/// The last notice key, numbered like its achievement.
	/// </summary>
	public static int Get_notice_achivement30() { return PlayerPrefs.GetInt("notice_achivement30"); }
	public static void Set_notice_achivement30(int value) { PlayerPrefs.SetInt("notice_achivement30", value); }
	/// <summary>
	/// Lower-case reverse here, capital Reverse in the key below; they are two separate keys.
	/// </summary>
	public static int Get_reverse_value() { return PlayerPrefs.GetInt("reverse_value"); }
	public static void Set_reverse_value(int value) { PlayerPrefs.SetInt("reverse_value", value); }
	/// <summary>
	/// Reads 0 until first stored.
	/// </summary>
	public static int Get_Reverse_value_first() { return PlayerPrefs.GetInt("Reverse_value_first"); }
	public static void Set_Reverse_value_first(int value) { PlayerPrefs.SetInt("Reverse_value_first", value); }
	/// <summary>
	/// The five save_ keys each hold one int and read 0 until written.
	/// </summary>
	public static int Get_save_choco() { return PlayerPrefs.GetInt("save_choco"); }
	public static void Set_save_choco(int value) { PlayerPrefs.SetInt("save_choco", value); }
	public static int Get_save_pearl() { return PlayerPrefs.GetInt("save_pearl"); }
	public static void Set_save_pearl(int value) { PlayerPrefs.SetInt("save_pearl", value); }
	public static int Get_save_pizza() { return PlayerPrefs.GetInt("save_pizza"); }
	public static void Set_save_pizza(int value) { PlayerPrefs.SetInt("save_pizza", value); }
	public static int Get_save_star() { return PlayerPrefs.GetInt("save_star"); }
	public static void Set_save_star(int value) { PlayerPrefs.SetInt("save_star", value); }
	/// <summary>
	/// The key is save_straberry exactly as spelt.
	/// </summary>
	public static int Get_save_straberry() { return PlayerPrefs.GetInt("save_straberry"); }
	public static void Set_save_straberry(int value) { PlayerPrefs.SetInt("save_straberry", value); }
	/// <summary>
	/// Capital S in both Stopper keys; neither has a separate unlock key here.
	/// </summary>
	public static int Get_Stopper_value() { return PlayerPrefs.GetInt("Stopper_value"); }
	public static void Set_Stopper_value(int value) { PlayerPrefs.SetInt("Stopper_value", value); }
	/// <summary>
	/// Its own key, separate from Stopper_value.
	/// </summary>
	public static int Get_Stopper_value_first() { return PlayerPrefs.GetInt("Stopper_value_first"); }
	public static void Set_Stopper_value_first(int value) { PlayerPrefs.SetInt("Stopper_value_first", value); }
	/// <summary>
	/// Reads 0 until first stored.
	/// </summary>
	public static int Get_timer_unlock() { return PlayerPrefs.GetInt("timer_unlock"); }
	public static void Set_timer_unlock(int value) { PlayerPrefs.SetInt("timer_unlock", value); }
	/// <summary>
	/// The levels run from 4, which is open from the start.
	/// </summary>
	public static int Get_UnlockedLevel() { return PlayerPrefs.GetInt("UnlockedLevel", 4); }
	/// <summary>
	/// Once any value is stored the default of 4 no longer applies: storing 0 makes
	/// Get_UnlockedLevel return 0.
	/// </summary>
	public static void Set_UnlockedLevel(int value) { PlayerPrefs.SetInt("UnlockedLevel", value); }
	/// <summary>
	/// Lower-case vertical in this key, capital Vertical in the two below.
	/// </summary>
	public static int Get_vertical_unlock() { return PlayerPrefs.GetInt("vertical_unlock"); }
	public static void Set_vertical_unlock(int value) { PlayerPrefs.SetInt("vertical_unlock", value); }
	public static int Get_Vertical_value() { return PlayerPrefs.GetInt("Vertical_value"); }
	/// <summary>
	/// Stored as given, negatives included.
	/// </summary>
	public static void Set_Vertical_value(int value) { PlayerPrefs.SetInt("Vertical_value", value); }
	public static int Get_Vertical_value_first() { return PlayerPrefs.GetInt("Vertical_value_first"); }
	public static void Set_Vertical_value_first(int value) { PlayerPrefs.SetInt("Vertical_value_first", value); }
	/// <summary>
	/// Reads 0 until the zapper_unlock key is stored.
	/// </summary>
	public static int Get_zapper_unlock() { return PlayerPrefs.GetInt("zapper_unlock"); }
	/// <summary>
	/// Capital Zapper in this key and the one below.
	/// </summary>
	public static int Get_Zapper_value() { return PlayerPrefs.GetInt("Zapper_value"); }
	public static void Set_Zapper_value(int value) { PlayerPrefs.SetInt("Zapper_value", value); }
	/// <summary>
	/// Its own key, separate from Zapper_value.
	/// </summary>
	public static int Get_Zapper_value_first() { return PlayerPrefs.GetInt("Zapper_value_first"); }
	public static void Set_Zapper_value_first(int value) { PlayerPrefs.SetInt("Zapper_value_first", value); }
	/// <summary>
	/// How many of the 30 achievements are set.
	/// </summary>
	public static int Get_total_achivement()
	{
		// Starts at 0, so with no achievement stored the result is 0.
		int total = 0;
		// Runs over 1 to 30 inclusive, matching the thirty achivement keys above.
		for (int i = 1; i <= 30; i++)
		{
			// Only exactly 1 counts: with achivement1 = 1, achivement2 = 2 and the rest unset, the
			// result is 1.
			if (PlayerPrefs.GetInt("achivement" + i) == 1)
			{
				total++;
			}
		}
		// Ranges from 0 to 30.
		return total;
	}
}
