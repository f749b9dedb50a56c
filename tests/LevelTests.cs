/*
 * Plays level 4 through the Game helpers and checks how a level ends or is left. A special lost to
 * a fall sends it to the lose scene, and a special collected past a saved lifetime count sets an
 * achievement. The pause screen's store and coin buttons lead between screens and back into play,
 * and its menu button returns to the menu with no error written on the way.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void LosingASpecialToAFallFailsTheLevel()
	{
		Game.Play(2);
		// Seed 2 gives a Color3 shooter, so the shot lands as the board checks below expect.
		Assert.Equal(Bubble.Type.Color3, BubbleManager._shooter.type);
		Game.Shoot(3, 10, 1);
		// Shoot aims at (3, 11) from its left neighbour. The cell empties while the collected
		// label stays at 0 /3, so the special fell instead of being collected.
		Assert.Equal('-', Game.Board()[3][11]);
		Assert.Equal("0 /3", Game.Text("specialball1_collected"));
		Game.Do("wait 2.5");
		Assert.Equal("lose", Application.loadedLevelName);
	}

	[Fact]
	public void ASpecialPastALifetimeMarkSetsItsAchievement()
	{
		Game.Play(1);
		// With 5 already saved, the one special of the shot at (3, 0) brings the lifetime count to
		// 6, which the assertions tie to the first achievement, its notice and a total of 1.
		PlayerPrefs.SetInt("save_choco", 5);
		Game.Shoot(3, 0);
		Assert.Equal(6, LockUnlockManager.Get_save_choco());
		Assert.Equal(1, LockUnlockManager.Get_achivement1());
		Assert.Equal(1, LockUnlockManager.Get_notice_achivement1());
		Assert.Equal(1, LockUnlockManager.Get_total_achivement());
	}

	[Fact]
	public void PauseStoreAndCoinScreensThenResume()
	{
		Game.Play(1);
		Game.Do("click pause");
		Assert.True(GameObject.Find("pause_screen"));
		Assert.False(GameObject.Find("Controller").GetComponent<BubbleManager>().enabled);
		Game.Do("click pauseStore_button_clicked");
		Assert.True(GameObject.Find("store_screen") && !GameObject.Find("pause_screen"));
		Game.Do("click game_more_button_clicked");
		Assert.True(GameObject.Find("coin_screen") && !GameObject.Find("store_screen"));
		Game.Do("click game_coin_back_button_clicked");
		Assert.True(GameObject.Find("store_screen") && !GameObject.Find("coin_screen"));
		Game.Do("click game_back_button_clicked");
		// The ceiling's height is taken before resuming; being lower two seconds after resume
		// shows that play runs again.
		float y = GameObject.Find("compressor").transform.position.y;
		Game.Do("click resume_button_clicked", "wait 2");
		Assert.False(GameObject.Find("pause_screen"));
		Assert.True(GameObject.Find("compressor").transform.position.y < y);
	}

	[Fact]
	public void MenuOnThePauseScreenGoesBackToTheMenu()
	{
		Game.Play(1);
		// Standard error is captured so that any line containing "error" written during the round
		// trip fails the test. It is restored before the asserts, so a failing assert does not
		// leave it redirected.
		StringWriter log = new StringWriter();
		TextWriter error = Console.Error;
		Console.SetError(log);
		// Left while a collected special's point still flies to the coin counter.
		Vector3 p = Game.Grid().Get(3, 0).transform.position;
		Game.Do("tap " + p.x + " " + p.y, "wait 0.5", "click pause", "click pauseMenu_button_clicked", "wait 1");
		Assert.Equal("menu", Application.loadedLevelName);
		// From an empty save, Play1 opens the instruction screen first (see the menu tests); this
		// value is set before Play1 is clicked.
		LockUnlockManager.Set_Game_start_time(1);
		Game.Do("click Play1", "wait 1", "click mode1_button_clicked", "wait 0.1", "click level 1", "wait 0.5", "click Ok_button_clicked");
		float y = GameObject.Find("compressor").transform.position.y;
		Game.Do("wait 2");
		Console.SetError(error);
		Assert.True(GameObject.Find("compressor").transform.position.y < y);
		Assert.DoesNotContain("error", log.ToString());
	}
}
