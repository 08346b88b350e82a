/*
 * Runs the second device through DeviceTests, BatteryTests and FlashTests helpers on levels 6, 7
 * and 5, the last opened with second set. It checks the spots where ColliderScript1 and Drag1 act
 * differently: where the lens rests, which hints stay, which rewards are withheld and which end
 * buttons come in.
 */
using UnityEngine;
using Xunit;

/// <summary>The second device's ColliderScript1 and Drag1, on levels 6 and 7 and on the flash
/// level, where they differ from ColliderScript and Drag.</summary>
public class SecondDeviceTests
{

	/// <summary>
	/// Reports whether the TaskP1 reward particles are playing.
	/// </summary>
	static bool Rewarded() { return Scene.Get<ParticleSystem>("TaskP1").isPlaying; }

	[Fact]
	public void TheLastInnerScrewHandsTheLensToDrag1WhichEndsForGoodAndFreesTheCoverScrews()
	{
		Scene.Open(6);
		DeviceTests.ToTheChip();
		DeviceTests.Chip();
		DeviceTests.InnerScrewsBack();
		Assert.Null(Scene.Find("magbg"));
		Assert.Equal(1, GameManager.Instance.lensectr1);
		// On level 6 the lens carries Drag1. After the drag it loses Drag1 and its collider and
		// rests at (0.77, -0.32).
		Assert.NotNull(Scene.Get<Drag1>("lense"));
		DeviceTests.DragLens();
		Assert.Null(Scene.Get<Drag1>("lense"));
		Assert.False(Scene.Live("lense"));
		Assert.Equal(0.77f, Scene.At("lense").x, 3);
		Assert.Equal(-0.32f, Scene.At("lense").y, 3);
		foreach (string screw in new[] { "screw1", "screw2" })
		{
			// Both cover screws keep Drag, ColliderScript and a live trigger collider, so they can
			// be refitted.
			Assert.NotNull(Scene.Get<Drag>(screw));
			Assert.NotNull(Scene.Get<ColliderScript>(screw));
			Assert.True(Scene.Live(screw) && Scene.Get<BoxCollider>(screw).isTrigger);
		}
		Assert.True(Scene.Live("screw_hole") && Scene.Live("screw_hole1"));
		Scene.Drop("screw1", "screw_hole");
		Scene.Drop("screw2", "screw_hole1");
		Player.Wait(1f);
		// Two refitted screws give screwcount 2 with no errors, and next leads to level 7 with a
		// Unity ad.
		Assert.Equal(2, GameManager.Instance.screwcount);
		Assert.Empty(Player.Errors);
		Scene.Tap("next");
		Assert.Equal(7, Player.Level);
		Assert.Equal(new[] { "ShowUnityAd" }, TsAdsManager.Calls);
	}

	[Fact]
	public void TheSecondDevicesStepsKeepTheHandOnTheDustAndGiveNoScrewOrMagnifierReward()
	{
		Scene.Open(6);
		Scene.Tap("brush_btn");
		Player.Touch(Scene.Find("collider"), Scene.Find("dirt"));
		// Unlike level 3, the hand5 hint stays on after a rub.
		Assert.True(Scene.On("hand5"));
		Assert.Equal(0.9f, Scene.Get<SpriteRenderer>("dirt").color.a, 3);
		Player.Touch(Scene.Find("collider"), Scene.Find("dirt"));
		DeviceTests.Brush();
		// TaskP1 is stopped after brushing, so Rewarded reflects only the cover-screw and
		// magnifier steps.
		Scene.Get<ParticleSystem>("TaskP1").Stop();
		DeviceTests.CoverScrewsOut();
		Assert.False(Rewarded());
		Assert.True(Scene.Live("lense"));
		DeviceTests.DragLens();
		// Here the lens settles at y 0.15.
		Assert.Equal(0.15f, Scene.At("lense").y, 3);
		DeviceTests.Magnifier();
		Assert.False(Rewarded());
		Assert.NotNull(Scene.Find("magbg"));
	}

	[Fact]
	public void TheSecondBatteryLevelUsesItsOwnSlotsLidAndLensFit()
	{
		Scene.Open(7);
		BatteryTests.ChangeBatteries();
		// On level 7 the new batteries and the lid settle at spots other than level 4's.
		Assert.Equal(-1.79f, Scene.At("newbattery1").x, 3);
		Assert.Equal(-0.82f, Scene.At("newbattery1").y, 3);
		Assert.Equal(-1.78f, Scene.At("lid").x, 3);
		Scene.Drop("lense1", "lenscollide");
		Player.Wait(2f);
		Scene.Tap("lense_btn");
		Player.Wait(1f);
		Scene.Drop("lense2", "lenscollide");
		Player.Wait(1.5f);
		// The fitted lens ends at scale 0.7 and x 0.66, where level 4's ends at 0.6 and 0.55.
		Assert.Equal(0.7f, Scene.Find("lense2").transform.localScale.x, 3);
		Assert.Equal(0.66f, Scene.At("lense2").x, 3);
		Assert.NotNull(Scene.Find("lensebg"));
	}

	[Fact]
	public void TheSecondDevicesFlashStepsHideTheMagnifierWithTheWiresAndEndWithNextAlone()
	{
		Scene.Open(5, true);
		FlashTests.ToTheWires();
		Assert.NotNull(Scene.Find("flash1"));
		// magnifier11 stays visible alongside flash1 and hides only after all three wires are
		// joined.
		Assert.True(Scene.On("magnifier11"));
		Scene.Drop("bcollide", "blue_right");
		Scene.Drop("gcollide", "green_right");
		Scene.Drop("rcollide", "red_right");
		Player.Wait(3f);
		Assert.False(Scene.On("magnifier11"));
		Scene.Drop("screwl", "screw_holel");
		Scene.Drop("screwl1", "screw_holel1");
		Player.Wait(1f);
		FlashTests.Unscrew("screw_driver4", true);
		Assert.Equal(4.16f, Scene.At("next").x, 3);
		// Only next comes in; replay stays at x 7 and no ad is called.
		Assert.Equal(7f, Scene.At("replay").x);
		Assert.Empty(TsAdsManager.Calls);
	}
}
