/*
 * Checks the device choice on level 1 and the loading screen on level 2. The loading screen fills
 * front-bar and then loads the level picked through GameManager.Instance.SelectionJ, adding one
 * AdMob interstitial call.
 */
using UnityEngine;
using Xunit;

/// <summary>The device choice (level 1) and the loading screen (level 2).</summary>
public class ChoiceAndLoadingTests
{
	[Theory]
	[InlineData("device1", 1, 3)]
	[InlineData("device2", 2, 6)]
	public void AChosenDeviceLoadsThroughTheLoadingScreenIntoItsLevel(string button, int selection, int deviceLevel)
	{
		Scene.Open(1);
		Scene.Tap(button);
		Assert.Equal(selection, GameManager.Instance.SelectionJ);
		Assert.Equal(2, Player.Level);
		Player.Wait(1f);
		// One second in, the bar is at half scale and level 2 still holds; by 2.1 seconds the
		// device's level has loaded.
		Assert.Equal(0.5f, Scene.Find("front-bar").transform.localScale.x, 1);
		Assert.Equal(2, Player.Level);
		Assert.Empty(TsAdsManager.Calls);
		Player.Wait(1.1f);
		Assert.Equal(deviceLevel, Player.Level);
		Assert.Equal(new[] { "ShowAdmobInterstitial" }, TsAdsManager.Calls);
		Assert.NotNull(Scene.Find("Cleaningslim"));
	}

	[Fact]
	public void WithNoChoiceMadeTheLoadingScreenLoadsNothing()
	{
		// Scene.Open resets SelectionJ to 0, so the bar fills to 1 and no level follows it.
		Scene.Open(2);
		Player.Wait(3f);
		Assert.Equal(2, Player.Level);
		Assert.Equal(1f, Scene.Find("front-bar").transform.localScale.x);
	}
}
