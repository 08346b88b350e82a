/*
 * Checks the main menu on level 0: a camera aspect of 1.5 and no full screen, music that carries
 * on into the device choice, and store buttons that call TsAdsManager. It also checks the Escape
 * exit dialog, which slides in and blocks play, rate_us and more until no or rate closes it.
 */
using UnityEngine;
using Xunit;

/// <summary>The main menu and its exit dialog, level 0.</summary>
public class MenuTests
{
	[Fact]
	public void MenuStartsTheMusicAndPlayKeepsItIntoTheDeviceChoice()
	{
		Scene.Open(0);
		Assert.Equal(1.5f, Camera.main.aspect);
		Assert.False(Screen.fullScreen);
		Assert.True(Scene.Get<AudioSource>("bgsound").isPlaying);
		Player.Wait(0.25f);
		// A quarter second in, the play button is still below full scale; two seconds later the
		// title has settled at y 1.
		Assert.True(Scene.Find("play").transform.localScale.x < 1f);
		Player.Wait(2f);
		Assert.Equal(1f, Scene.Find("title").transform.localPosition.y);
		GameObject music = Scene.Find("bgsound");
		Scene.Tap("play");
		Assert.Equal(1, Player.Level);
		Assert.Same(music, Scene.Find("bgsound"));
		Assert.True(music.GetComponent<AudioSource>().isPlaying);
		Assert.NotNull(Scene.Find("device1"));
	}

	[Fact]
	public void RateUsAndMoreOpenTheStorePages()
	{
		Scene.Open(0);
		Scene.Tap("rate_us");
		Scene.Tap("more");
		Assert.Equal(new[] { "RateUs", "LoadMoreFun" }, TsAdsManager.Calls);
		Assert.Equal(0, Player.Level);
	}

	[Fact]
	public void EscapeOpensTheDialogAndLocksTheMenuUntilNo()
	{
		Scene.Open(0);
		Player.Key(KeyCode.Escape);
		Player.Wait(0.3f);
		// The dialog rests at x 0 when shown and at x 10 when closed, and b_ExitDialogEnable
		// tracks which.
		Assert.Equal(0f, Scene.At("ExitDialog").x);
		Assert.True(GameManager.Instance.b_ExitDialogEnable);
		Scene.Tap("play");
		Scene.Tap("rate_us");
		Scene.Tap("more");
		Assert.Equal(0, Player.Level);
		Assert.Empty(TsAdsManager.Calls);
		Scene.Tap("no");
		Player.Wait(0.3f);
		Assert.Equal(10f, Scene.At("ExitDialog").x);
		Assert.False(GameManager.Instance.b_ExitDialogEnable);
		Scene.Tap("play");
		Assert.Equal(1, Player.Level);
	}

	[Fact]
	public void RateClosesTheDialogAsNoDoesAndYesQuits()
	{
		Scene.Open(0);
		Player.Key(KeyCode.Escape);
		Scene.Tap("rate");
		Player.Wait(0.3f);
		Assert.Equal(10f, Scene.At("ExitDialog").x);
		Assert.False(GameManager.Instance.b_ExitDialogEnable);
		// Rate closes the dialog as no does and leaves more enabled again, without asking to quit.
		Assert.True(Scene.Get<tk2dButton>("more").enabled);
		Assert.False(Player.QuitRequested);
		Player.Key(KeyCode.Escape);
		Scene.Tap("yes");
		Assert.True(Player.QuitRequested);
	}
}
