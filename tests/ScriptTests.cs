/*
 * Places single objects in the cannon's line of fire during level play and checks how the game's
 * scripts react when a shot tapped at x 69 meets them. The objects are a special, a brick, a
 * laser, a colour changer and a rocket on a curve. Two menu cases follow: the save wipe, and a
 * level button tapped through its 2D collider.
 */
using UnityEngine;
using Xunit;

/// <summary>The scripts that run when the host calls them, set up as a scene holds them.</summary>
public class ScriptTests
{
	/// <summary>An object in the cannon's line of fire, with a box collider.</summary>
	static GameObject InTheWay(GameObject obj, float y = -200f)
	{
		obj.SetActive(true);
		// x 69 is where every test taps, so the 60 by 20 box sits across the shot's line.
		obj.transform.position = new Vector3(69f, y, 0f);
		obj.AddComponent<BoxCollider>().size = new Vector3(60f, 20f, 1f);
		return obj;
	}

	[Fact]
	public void DeleteAllPrefsWipesTheSave()
	{
		Game.Start(1, 0);
		LockUnlockManager.Set_coin_value(100);
		new GameObject("wipe").AddComponent<DeleteAllPrefs>();
		Engine.Frame();
		// One frame is enough for the wipe; the save then reads as empty, with 0 coins and 4 as
		// the unlocked level.
		Assert.Equal(0, LockUnlockManager.Get_coin_value());
		Assert.Equal(4, LockUnlockManager.Get_UnlockedLevel());
	}

	[Fact]
	public void ASpecialTouchedByTheShotIsCountedAndPaid()
	{
		Game.Play(1);
		GameObject special = InTheWay(new GameObject("special"));
		special.tag = "special_1";
		// As a trigger the special lets the shot through while still being touched.
		special.GetComponent<BoxCollider>().isTrigger = true;
		special.AddComponent<DetectCollision>();
		Game.Do("tap 69 0", "wait 0.1");
		Assert.True(BubbleManager._fired);
		// The touched special is destroyed and pays 10 coins, and both the level count and the
		// lifetime count read 1.
		Assert.False(special);
		Assert.Equal(10, LockUnlockManager.Get_coin_value());
		Assert.Equal(1, BubbleManager.choco_ball_count);
		Assert.Equal(1, LockUnlockManager.Get_save_choco());
	}

	[Fact]
	public void TheBrickStopsTheShotAndCracks()
	{
		Game.Play(1);
		GameObject brick = InTheWay(GameObject.Find("Controller").GetComponent<BubbleManager>().brick);
		brick_effect effect = brick.AddComponent<brick_effect>();
		effect.brick = new[] { new Sprite(), new Sprite(), new Sprite() };
		// Only a shot cracks it.
		GameObject other = new GameObject("other");
		other.transform.position = brick.transform.position;
		other.AddComponent<BoxCollider>();
		other.AddComponent<Rigidbody>();
		Game.Do("wait 0.1");
		Bubble shot = BubbleManager._shooter;
		int count = Game.Grid().Count;
		Game.Do("tap 69 0", "wait 0.5");
		// The shot is destroyed without joining the grid, the brick shows its first crack sprite,
		// and no shot is in flight.
		Assert.False(shot);
		Assert.Same(effect.brick[0], brick.GetComponent<SpriteRenderer>().sprite);
		Assert.Equal(count, Game.Grid().Count);
		Assert.False(BubbleManager._fired);
	}

	[Fact]
	public void TheLaserBlastsTheShot()
	{
		Game.Play(1);
		InTheWay(new GameObject("laser")).AddComponent<collision>();
		Bubble shot = BubbleManager._shooter;
		Game.Do("tap 69 0", "wait 0.2");
		Assert.False(shot);
		// The blast animation's copy exists 0.2 seconds after the tap and is gone half a second
		// later.
		Assert.True(GameObject.Find("blastanimation(Clone)"));
		Game.Do("wait 0.5");
		Assert.False(GameObject.Find("blastanimation(Clone)"));
	}

	[Fact]
	public void TheColourChangerRecoloursTheShotForSixSeconds()
	{
		Game.Play(1);
		GameObject changer = InTheWay(new GameObject("changer"));
		changer.GetComponent<BoxCollider>().isTrigger = true;
		changer.AddComponent<color_change>();
		Game.Do("wait 6.5", "tap 69 0", "wait 0.2");
		Assert.True(color_change.colorchange);
		Game.Do("wait 6");
		// The recolouring flag set by the touch clears again within six seconds.
		Assert.False(color_change.colorchange);
	}

	[Fact]
	public void TheRocketFliesItsCurveUntilTheShotHitsIt()
	{
		Game.Play(1);
		GameObject rocket = InTheWay(new GameObject("rocket"), -150f);
		Beijer_path path = rocket.AddComponent<Beijer_path>();
		path.start = new GameObject("start").transform;
		// With both handles on the start point, the curve runs straight from x 60 to x 90 at y
		// -150.
		path.handle1 = path.handle2 = path.start;
		path.start.position = new Vector3(60f, -150f, 0f);
		path.end = new GameObject("end").transform;
		path.end.position = new Vector3(90f, -150f, 0f);
		Game.Do("wait 0.2");
		Assert.True(rocket.transform.position.x > 60f);
		// After 0.2 seconds the rocket is past x 60, and its up axis points along +x, its
		// direction of travel.
		Assert.True((rocket.transform.rotation * new Vector3(0f, 1f, 0f)).x > 0.9f);
		Game.Do("tap 69 0", "wait 0.3");
		// The shot that meets the rocket destroys it.
		Assert.False(rocket);
	}

	[Fact]
	public void ALevelButtonLoadsTheGame()
	{
		Game.Start(1, 0);
		GameObject button = new GameObject("first button");
		button.transform.position = new Vector3(-500f, -500f, 0f);
		button.AddComponent<BoxCollider2D>().size = new Vector2(10f, 10f);
		new GameObject("level").AddComponent<level>();
		// A tap inside the 10 by 10 collider at (-500, -500) makes the level script load game play
		// scene 4.
		Game.Do("tap -500 -500", "wait 0.5");
		Assert.Equal("game play scene 4", Application.loadedLevelName);
	}
}
