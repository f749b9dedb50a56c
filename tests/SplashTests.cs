using UnityEngine;
using Xunit;

public class SplashTests
{
	[Fact]
	public void SplashLoadsTheFirstGameSceneWithItsGoal()
	{
		Game.Start();
		// The split wait checks the splash is still loaded after nine and has switched to the
		// first game scene after one more.
		Game.Do("wait 9");
		Assert.Equal("splash", Application.loadedLevelName);
		Game.Do("wait 1");
		Assert.Equal("game play scene 1", Application.loadedLevelName);
		Assert.Equal("3", Game.Text("specialball1_value"));
		// The popup must close before BubbleManager is turned on.
		Assert.False(GameObject.Find("Controller").GetComponent<BubbleManager>().enabled);
		Game.Do("click Ok_button_clicked");
		Assert.False(GameObject.Find("PopUp_Screen"));
		Assert.True(GameObject.Find("Controller").GetComponent<BubbleManager>().enabled);
	}
}
