/*
 * Uses each power-up during level play and checks its label, which reads 2 after one click, and
 * its effect on the board or on the ceiling. Clicking a power-up with no charge left is shown to
 * change nothing.
 */
using UnityEngine;
using Xunit;

public class PowerUpTests
{
	[Fact]
	public void TheBombSpendsAChargeAndClearsAroundIt()
	{
		Game.Play(1);
		Game.Do("click bomb", "wait 0.1");
		Assert.Equal("2", Game.Text("Bomb_Value"));
		Assert.Equal(Bubble.Type.bomb, BubbleManager._shooter.type);
		Game.Shoot(3, 3);
		// The bomb hitting (3, 3) leaves row 2 whole, empties row 4 and takes cells 2, 4 and 5
		// from row 3.
		Assert.Equal("223344112233", Game.Board()[2]);
		Assert.Equal("6-1--6--4--6", Game.Board()[3]);
		Assert.Equal("------------", Game.Board()[4]);
	}

	[Fact]
	public void TheZapperClearsOneColour()
	{
		Game.Play(1);
		Game.Do("click zapper", "wait 0.1");
		Assert.Equal("2", Game.Text("Zapper_Value"));
		Game.Shoot(3, 3);
		// The zapper removes one colour, leaving 4 distinct types on the grid.
		Assert.Equal(4, Game.Grid().GetAllUniqueTypes().Count);
	}

	[Fact]
	public void TheHorizontalClearsTheRowAndTheVerticalTheColumn()
	{
		Game.Play(1);
		Game.Do("click horizon", "wait 0.1");
		Assert.Equal("2", Game.Text("Horizon_value"));
		Game.Shoot(3, 7, 1);
		Assert.Equal("------------", Game.Board()[3]);
		// Play restarts from the same seed, so the vertical power-up meets the same board the
		// horizontal one did.
		Game.Play(1);
		Game.Do("click vertical", "wait 0.1");
		Assert.Equal("2", Game.Text("Vertical_value"));
		Game.Shoot(3, 7, 1);
		foreach (string row in Game.Board()) Assert.Equal('-', row[7]);
		// Column 7 is empty in every row, while the rest of row 3 is kept.
		Assert.Equal("6-11-6--4--6", Game.Board()[3]);
	}

	[Fact]
	public void TheStopperHaltsTheCeilingForFiveSeconds()
	{
		Game.Play(1);
		Game.Do("wait 1", "click timer", "wait 0.1");
		Assert.Equal("2", Game.Text("Timer_value"));
		float y = GameObject.Find("compressor").transform.position.y;
		Game.Do("wait 4.5");
		// The ceiling has not moved 4.5 seconds after the stopper; one more second moves it, which
		// bounds the pause between 4.5 and 5.5 seconds.
		Assert.Equal(y, GameObject.Find("compressor").transform.position.y);
		Game.Do("wait 1");
		Assert.True(GameObject.Find("compressor").transform.position.y < y);
	}

	[Fact]
	public void TheReverseRaisesTheCeilingForFiveSeconds()
	{
		Game.Play(1);
		Game.Do("wait 1");
		float y = GameObject.Find("compressor").transform.position.y;
		Game.Do("click reverse", "wait 4.5");
		Assert.Equal(2, LockUnlockManager.Get_reverse_value());
		// The ceiling rises more than 20 units during the reverse and falls again once it ends.
		Assert.True(GameObject.Find("compressor").transform.position.y > y + 20f);
		y = GameObject.Find("compressor").transform.position.y;
		Game.Do("wait 2");
		Assert.True(GameObject.Find("compressor").transform.position.y < y);
	}

	[Fact]
	public void WithNoChargeNothingHappens()
	{
		Game.Play(1);
		LockUnlockManager.Set_Bomb_value(0);
		LockUnlockManager.Set_reverse_value(0);
		Game.Do("click bomb", "click reverse", "wait 0.1");
		Assert.Equal(Bubble.Type.Color1, BubbleManager._shooter.type);
		// With both counts at 0 the shooter keeps its Color1, the ceiling flag stays 1, and the
		// bomb label shows 0.
		Assert.Equal(1, BubbleManager.checktop);
		Assert.Equal("0", Game.Text("Bomb_Value"));
	}
}
