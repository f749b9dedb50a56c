/*
 * Plays level 4 from the splash with chosen seeds and checks what shots do: the score, the board
 * as Game.Board prints it, hanging bubbles dropping, wall bounces, the ceiling's descent to a
 * loss, swapping the next ball, and collecting specials to a win. Each seed fixes the shooter's
 * colour, and each test asserts that colour first, so that the shot meets the group its expected
 * board assumes.
 */
using UnityEngine;
using Xunit;

public class PlayTests
{
	[Fact]
	public void AGroupOfThreePopsForThirtyEach()
	{
		Game.Play(1);
		Assert.Equal(Bubble.Type.Color1, BubbleManager._shooter.type);
		Game.Shoot(3, 3);
		// Three bubbles at 30 each give 90, and their cells in row 3 print as '-'.
		Assert.Equal("90", Game.Text("score_value"));
		Assert.Equal("6----6--4--6", Game.Board()[3]);
	}

	[Fact]
	public void AGroupOfTwoSticks()
	{
		Game.Play(2);
		Assert.Equal(Bubble.Type.Color3, BubbleManager._shooter.type);
		int before = Game.Grid().Count;
		Game.Shoot(3, 3);
		Assert.Equal("0", Game.Text("score_value"));
		// Nothing pops, so the score stays 0 and the grid holds one bubble more, the shot, in row
		// 4.
		Assert.Equal(before + 1, Game.Grid().Count);
		Assert.Contains('3', Game.Board()[4]);
	}

	[Fact]
	public void BubblesLeftHangingDrop()
	{
		Game.Play(5);
		Assert.Equal(Bubble.Type.Color2, BubbleManager._shooter.type);
		Game.Shoot(3, 7, 1);
		Assert.Equal("150", Game.Text("score_value"));
		Assert.Equal("6-11-6-----6", Game.Board()[3]);
	}

	[Fact]
	public void AShotAtTheWallBouncesBack()
	{
		Game.Play(1);
		Game.Do("tap -280 -250");
		float least = float.MaxValue;
		bool back = false;
		// Frames are stepped by hand while the shot flies. least keeps the smallest x reached, and
		// back turns true once x rises above it, so the shot got past -240 and then came back
		// toward the right.
		while (BubbleManager._fired)
		{
			Engine.Frame();
			float x = BubbleManager._shooter.transform.position.x;
			back |= x > least;
			least = System.Math.Min(least, x);
		}
		Assert.True(least < -240f && back);
	}

	[Fact]
	public void TheCeilingComesDownUntilTheLevelIsLostAndReplayed()
	{
		Game.Play(1);
		float top = GameObject.Find("compressor").transform.position.y;
		Game.Do("wait 30");
		// After 30 seconds the ceiling is over 100 units lower, and 20 seconds more lose the
		// level; replay then reloads game play scene 1.
		Assert.True(GameObject.Find("compressor").transform.position.y < top - 100f);
		Game.Do("wait 20");
		Assert.Equal("lose", Application.loadedLevelName);
		Game.Do("click replay_button_clicked", "wait 0.5");
		Assert.Equal("game play scene 1", Application.loadedLevelName);
	}

	[Fact]
	public void ATapOnTheNextBallSwapsIt()
	{
		Game.Play(4);
		Game.Do("click container");
		// With seed 4, a click on the container swaps the shooter and the next ball into these
		// colours.
		Assert.Equal(Bubble.Type.Color3, BubbleManager._shooter.type);
		Assert.Equal(Bubble.Type.Color6, BubbleManager._next.type);
	}

	[Fact]
	public void SpecialsAreCountedPaidAndWinTheLevel()
	{
		Game.Play(1);
		Game.Shoot(3, 0);
		// The shot at (3, 0) collects one special: 1 of the goal of 3, and a coin label of 10.
		Assert.Equal("1 /3", Game.Text("specialball1_collected"));
		Assert.Equal("10", Game.Text("coin"));
		Assert.Equal(1, LockUnlockManager.Get_save_choco());
		CollectAllFrom(1);
		Game.Do("wait 3");
		Assert.Equal("win", Application.loadedLevelName);
		// The coins saved after the win read 530.
		Assert.Equal(530, LockUnlockManager.Get_coin_value());
		Game.Do("wait 2");
		Assert.Equal("500", Game.Text("score_value"));
		Game.Do("click next_button_clicked", "click next_button_clicked", "wait 0.5");
		Assert.Equal("game play scene 1", Application.loadedLevelName);
		// The unlocked level moves from the empty save's 4 to 5, and the next level asks for 4
		// specials.
		Assert.Equal(5, LockUnlockManager.Get_UnlockedLevel());
		Game.Do("wait 0.5");
		Assert.Equal("4", Game.Text("specialball1_value"));
		Game.Do("click Ok_button_clicked", "wait 0.1");
		Assert.Equal(1, LockUnlockManager.Get_bomb_unlock());
		Assert.False(GameObject.Find("bomb_disable"));
		Assert.True(GameObject.Find("power_up_anim(Clone)"));
	}

	[Fact]
	public void SpecialsPastTheGoalWinOnceTheStopperEnds()
	{
		Game.Play(1);
		Game.Shoot(3, 0);
		Game.Do("click timer");
		// One more chocolate ball in the way of every shot.
		GameObject special = new GameObject("special");
		special.tag = "special_1";
		special.transform.position = new Vector3(69f, -250f, 0f);
		BoxCollider box = special.AddComponent<BoxCollider>();
		box.size = new Vector3(700f, 20f, 1f);
		box.isTrigger = true;
		special.AddComponent<DetectCollision>();
		CollectAllFrom(1);
		// The count is 1 from (3, 0), 1 from the added special touched on the next shot, and 2
		// from the cells CollectAllFrom shoots: 4, past the goal of 3.
		Assert.Equal(4, BubbleManager.choco_ball_count);
		Game.Do("wait 6");
		Assert.Equal("win", Application.loadedLevelName);
	}

	/// <summary>
	/// Shoots the listed cells from index first on, each as (row, col, dx) for Game.Shoot. A Color6
	/// shooter is swapped with the next ball before its shot.
	/// </summary>
	static void CollectAllFrom(int first)
	{
		int[][] cells = { new[] { 3, 0, 0 }, new[] { 3, 5, 0 }, new[] { 3, 10, 1 } };
		for (int i = first; i < cells.Length; i++)
		{
			if (BubbleManager._shooter.type == Bubble.Type.Color6) Game.Do("click container");
			Game.Shoot(cells[i][0], cells[i][1], cells[i][2]);
		}
	}
}
