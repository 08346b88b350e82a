/*
 * Runs the flash level, 5: unscrew two screws, lift the lid, magnify, join three wires, refit and
 * tighten the screws, then the end buttons. ToTheWires and Unscrew replay the early stages for
 * other tests, including SecondDeviceTests, which opens this level with the second device's
 * ColliderScript1. The last test reaches level 5 from the menu to check where next, replay and
 * rateus lead and what becomes of the menu music.
 */
using UnityEngine;
using Xunit;

/// <summary>The flash repair level (5), Flashscene, Drag and ColliderScript.</summary>
public class FlashTests
{
	static GameManager game { get { return GameManager.Instance; } }

	/// <summary>With refitting, each fitted screw is first dropped on its hole again, a harmless
	/// mistake.</summary>
	internal static void Unscrew(string driver, bool refitting = false)
	{
		if (refitting) Scene.Drop("screwl", "screw_holel");
		// screwl is done before screwl1, with a 5-second wait after each.
		Scene.Drop(driver, "screwl");
		Player.Wait(5f);
		if (refitting) Scene.Drop("screwl1", "screw_holel1");
		Scene.Drop(driver, "screwl1");
		Player.Wait(5f);
	}

	internal static void ToTheWires()
	{
		Scene.Tap("screw_drvr_btn");
		Player.Wait(1f);
		Unscrew("screw_driver3");
		Scene.Drop("lidd", "lidcollider");
		Player.Wait(1f);
		Scene.Tap("magnifier_btn");
		Player.Wait(1f);
		Scene.Drop("magnifier11", "lidcollider");
		Player.Wait(1f);
	}

	[Fact]
	public void TheFlashIsRepairedAndTheEndButtonsComeIn()
	{
		Scene.Open(5);
		// A quarter second after opening, the screw driver button is still below full scale.
		Player.Wait(0.25f);
		Assert.True(Scene.Find("screw_drvr_btn").transform.localScale.x < 1f);
		Scene.Tap("screw_drvr_btn");
		Assert.False(Scene.Get<tk2dButton>("screw_drvr_btn").enabled);
		Player.Wait(1f);
		Assert.Equal(-2.61f, Scene.At("screw_driver3").x, 3);
		Assert.Equal(-5.96f, Scene.At("screw_drvr_btn").x, 3);
		Scene.Drop("screw_driver3", "screwl");
		// The lid stays locked until both screws are out.
		Assert.False(Scene.Live("lidd"));
		Player.Wait(5f);
		Assert.Equal(3.75f, Scene.At("screwl").x, 3);
		Assert.False(Scene.Live("lidd"));
		Scene.Drop("screw_driver3", "screwl1");
		Player.Wait(5f);
		Assert.True(Scene.Live("lidd") && Scene.Live("lidcollider"));
		// The magnifier button stays disabled until the lid has been dropped on its collider.
		Assert.False(Scene.Get<tk2dButton>("magnifier_btn").enabled);
		Scene.Drop("lidd", "lidcollider");
		Player.Wait(1f);
		Assert.Equal(3.19f, Scene.At("lidd").x, 3);
		Assert.True(Scene.Get<tk2dButton>("magnifier_btn").enabled);
		Scene.Tap("magnifier_btn");
		Assert.True(Scene.Live("lidcollider"));
		Player.Wait(1f);
		Scene.Drop("magnifier11", "lidcollider");
		Assert.Null(Scene.Find("flash1"));
		Player.Wait(1f);
		Assert.NotNull(Scene.Find("flash1"));
		Assert.False(Scene.On("magnifier11"));
		Scene.Drop("bcollide", "blue_right");
		Scene.Drop("gcollide", "green_right");
		Player.Wait(1f);
		// Two wires leave flash_base1 in place. The third removes it within 2 seconds and lights
		// bluel, greenl and redl.
		Assert.NotNull(Scene.Find("flash_base1"));
		Scene.Drop("rcollide", "red_right");
		Player.Wait(2f);
		Assert.Null(Scene.Find("flash_base1"));
		Assert.True(Scene.On("bluel") && Scene.On("greenl") && Scene.On("redl"));
		Assert.False(Scene.On("red_right (1)"));
		Player.Wait(1f);
		Assert.Equal(0f, Scene.At("lidd").x, 3);
		Scene.Drop("screwl", "screw_holel");
		// Refitting screwl sets ctr1 to 1. screw_driver4 comes in, at x -2.61, only after screwl1
		// has been refitted too.
		Assert.Equal(1, game.ctr1);
		Player.Wait(1f);
		Assert.Equal(0f, Scene.At("screw_driver4").x);
		Scene.Drop("screwl1", "screw_holel1");
		Player.Wait(2f);
		Assert.Equal(-2.61f, Scene.At("screw_driver4").x, 3);
		Assert.Equal(-1.18f, Scene.At("screwl").x, 3);
		// Afterwards ctr1 is 2 and ctr2 is 1, next, replay and rateus all stand at x 4.16, and one
		// Chartboost call has been made.
		Unscrew("screw_driver4", true);
		Assert.Equal(2, game.ctr1);
		Assert.Equal(1, game.ctr2);
		Assert.Equal(4.16f, Scene.At("next").x, 3);
		Assert.Equal(4.16f, Scene.At("replay").x, 3);
		Assert.Equal(4.16f, Scene.At("rateus").x, 3);
		Assert.Equal(new[] { "ShowChartboost" }, TsAdsManager.Calls);
		Assert.True(Scene.Get<ParticleSystem>("TaskP1").isPlaying);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void TheWiresCompleteOnceWhicheverIsLastEvenWhenTheyEndTogether()
	{
		Scene.Open(5);
		ToTheWires();
		// The wires arrive here in a different order, with red first. count still reaches 3,
		// flash_base1 goes and the screws carry on as before.
		Scene.Drop("rcollide", "red_right");
		Scene.Drop("bcollide", "blue_right");
		Scene.Drop("gcollide", "green_right");
		Player.Wait(2f);
		Assert.Equal(3, game.count);
		Assert.Null(Scene.Find("flash_base1"));
		Assert.True(Scene.Live("screwl") && Scene.Live("screwl1"));
		Scene.Drop("screwl", "screw_holel");
		Scene.Drop("screwl1", "screw_holel1");
		Player.Wait(1f);
		Assert.Equal(-2.61f, Scene.At("screw_driver4").x, 3);
	}

	[Fact]
	public void TheEndButtonsLeaveForTheMenuWithoutTheOldMusicForTheChoiceOrTheStore()
	{
		Scene.Open(0);
		Scene.Tap("play");
		GameObject music = Scene.Find("bgsound");
		// Loading level 5 after the menu keeps the same bgsound object.
		Player.Load(5);
		Assert.Same(music, Scene.Find("bgsound"));
		Scene.Tap("rateus");
		Assert.Equal(new[] { "RateUs" }, TsAdsManager.Calls);
		Scene.Tap("next");
		Assert.Equal(0, Player.Level);
		// Next returns to the menu, level 0. The old music object loses its AudioSource and a new
		// bgsound is found.
		Assert.Null(music.GetComponent<AudioSource>());
		Assert.NotSame(music, Scene.Find("bgsound"));
		Player.Load(5);
		// Replay leads to level 1, the device choice.
		Scene.Tap("replay");
		Assert.Equal(1, Player.Level);
	}
}
