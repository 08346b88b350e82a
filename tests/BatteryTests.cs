/*
 * Drives the two battery levels, 4 and 7, through the Scene and Player helpers. After each step it
 * checks positions, the counters on GameManager.Instance, which buttons are enabled and which
 * effects play. Each test opens its level afresh and replays the earlier steps in the order the
 * level accepts them, using the Batteries, ChangeBatteries and Wipe helpers. ChangeBatteries is
 * internal so that SecondDeviceTests can run it on level 7. Positions are compared to three
 * decimal places.
 */
using UnityEngine;
using Xunit;

/// <summary>The battery levels (4: Batteryscene, 7: Batteryscene1).</summary>
public class BatteryTests
{
	static GameManager game { get { return GameManager.Instance; } }

	/// <summary>
	/// Drops each battery named kind plus an index from from to to, inclusive, on the shared
	/// "collider" object, then waits 2 seconds; ("oldbattery", 1, 6) drops oldbattery1 through
	/// oldbattery6.
	/// </summary>
	static void Batteries(string kind, int from, int to)
	{
		for (int i = from; i <= to; i++) Scene.Drop(kind + i, "collider");
		Player.Wait(2f);
	}

	/// <summary>
	/// The lid has to go first, because an old battery touching the collider is refused before
	/// that. The six old batteries then have to come out before the six new ones go in.
	/// </summary>
	internal static void ChangeBatteries()
	{
		Scene.Drop("lid", "collider");
		Player.Wait(1f);
		Batteries("oldbattery", 1, 6);
		Batteries("newbattery", 1, 6);
	}

	/// <summary>
	/// Touches the cleaning cloth to one patch 15 times; nothing is picked up or released, unlike a
	/// Drop.
	/// </summary>
	static void Wipe(string patch)
	{
		for (int i = 0; i < 15; i++) Player.Touch(Scene.Find("clothcleaning"), Scene.Find(patch));
	}

	[Fact]
	public void TheOldBatteriesComeOutAndTheNewOnesGoIntoTheirSlots()
	{
		Scene.Open(4);
		// Before the lid is dropped, an old battery touching the collider reports no contact.
		Assert.False(Player.Touch(Scene.Find("oldbattery1"), Scene.Find("collider")));
		Assert.True(Scene.Drop("lid", "collider"));
		Assert.False(Scene.Live("lid"));
		Player.Wait(1f);
		Assert.Equal(-3.61f, Scene.At("lid").x, 3);
		Assert.True(Scene.Live("oldbattery6") && Scene.Live("collider"));
		// Five of the six old batteries bring count to 5 and leave newbattery1 at x 0. Only the
		// sixth brings the new batteries in and moves the collider to x -2.32.
		Batteries("oldbattery", 1, 5);
		Assert.Equal(5, game.count);
		Assert.Equal(0f, Scene.At("newbattery1").x);
		Batteries("oldbattery", 6, 6);
		Assert.Equal(3.58f, Scene.At("newbattery6").x, 3);
		Assert.Equal(-2.32f, Scene.At("collider").x, 3);
		Batteries("newbattery", 1, 5);
		Assert.Equal(-0.41f, Scene.Find("newbattery1").transform.position.y, 3);
		Assert.Equal(2, Scene.Get<SpriteRenderer>("newbattery1").sortingOrder);
		// Five new batteries leave the lens and the lid where they were. The sixth sets count1 to
		// 6, moves the lid, enables lense1 and lenscollide and starts the TaskP1 reward.
		Assert.False(Scene.Live("lense1"));
		Assert.Equal(-3.61f, Scene.At("lid").x, 3);
		Batteries("newbattery", 6, 6);
		Assert.Equal(6, game.count1);
		Assert.Equal(-2.34f, Scene.At("lid").x, 3);
		Assert.True(Scene.Live("lense1") && Scene.Live("lenscollide"));
		Assert.True(Scene.Get<ParticleSystem>("TaskP1").isPlaying);
	}

	[Fact]
	public void TheLensIsChangedAndTheScreenShowsItsDirtAfterAWait()
	{
		Scene.Open(4);
		ChangeBatteries();
		Assert.True(Scene.Drop("lense1", "lenscollide"));
		Player.Wait(1f);
		Assert.Equal(5.94f, Scene.At("lense1").x, 3);
		Player.Wait(1f);
		Assert.Equal(4.11f, Scene.At("lense_btn").x, 3);
		Assert.True(Scene.Find("lense2").transform.localScale.x < 1f);
		Scene.Tap("lense_btn");
		Assert.True(Scene.Live("lenscollide"));
		Player.Wait(1f);
		Assert.Equal(3.75f, Scene.At("lense2").x, 3);
		Assert.True(Scene.Drop("lense2", "lenscollide"));
		// Dropping lense2 turns off oldbattery3's sprite at once. The dirt and lensebg follow only
		// later.
		Assert.False(Scene.On("oldbattery3"));
		Player.Wait(1.3f);
		Assert.Equal(0.6f, Scene.Find("lense2").transform.localScale.x, 3);
		Assert.Equal(0.55f, Scene.At("lense2").x, 3);
		// The dirt patches show, and GameObject.Find returns lensebg, only after a further 0.25
		// seconds, 1.55 seconds after the drop in all.
		Assert.False(Scene.On("dirt1"));
		Assert.Null(Scene.Find("lensebg"));
		Player.Wait(0.25f);
		Assert.True(Scene.On("dirt1") && Scene.On("dirt2"));
		Assert.NotNull(Scene.Find("lensebg"));
		Player.Wait(1f);
		Assert.Equal(0.6f, Scene.Find("lense2").transform.localScale.x, 3);
	}

	[Theory]
	[InlineData(4)]
	[InlineData(7)]
	public void PhotosAreBrowsedTheScreenSprayedAndWipedAndNextLoadsTheFlash(int level)
	{
		Scene.Open(level);
		// Only level 7 shows the Unity ad when it opens; level 4 records no ad call.
		Assert.Equal(level == 7 ? new[] { "ShowUnityAd" } : new string[0], TsAdsManager.Calls);
		Scene.Tap("right");
		Assert.False(Scene.On("pics"));
		Scene.Tap("play");
		// Both levels keep their photo sprites on the object named "Batteryscene": Batteryscene1
		// holds them on level 7 and Batteryscene on level 4.
		Sprite[] pics = level == 7 ? Scene.Get<Batteryscene1>("Batteryscene").pics : Scene.Get<Batteryscene>("Batteryscene").pics;
		// Tapping right, left, right, left shows pics[0] to pics[3] in turn, and stop stays
		// disabled until the fourth photo. After that, a further right wraps back to pics[0].
		for (int i = 0; i < 4; i++)
		{
			Assert.False(Scene.Get<tk2dButton>("stop").enabled);
			Scene.Tap(i % 2 == 0 ? "right" : "left");
			Assert.Same(pics[i], Scene.Get<SpriteRenderer>("pics").sprite);
		}
		Assert.True(Scene.Get<tk2dButton>("stop").enabled);
		Assert.True(Scene.On("hand1"));
		Scene.Tap("right");
		Assert.Same(pics[0], Scene.Get<SpriteRenderer>("pics").sprite);
		Scene.Tap("stop");
		Assert.False(Scene.On("pics"));
		Player.Wait(1f);
		Assert.Equal(-4.04f, Scene.At("cloth_btn").x, 3);
		Scene.Tap("cloth_btn");
		Assert.Equal("mist", Scene.Find("mist (0)").tag);
		Scene.Tap("cleaner_btn");
		Player.Wait(1f);
		Player.Press(Scene.Find("spray"));
		Assert.True(Scene.Get<ParticleSystem>("spraypart").isPlaying);
		// Four mist touches while the spray is held bring ctr to 4, but the cloth stays disabled.
		// It comes back only after the fifth touch, the release and 2 seconds.
		for (int i = 0; i < 4; i++) Player.Touch(Scene.Find("spraycollide"), Scene.Find("mist (" + i + ")"));
		Player.Wait(1f);
		Assert.Equal(4, game.ctr);
		Assert.False(Scene.Get<tk2dButton>("cloth_btn").enabled);
		Player.Touch(Scene.Find("spraycollide"), Scene.Find("mist (4)"));
		Player.Release();
		Player.Wait(2f);
		Assert.True(Scene.On("mist (4)"));
		Assert.Equal(8.56f, Scene.At("spray").x, 3);
		Assert.True(Scene.Get<tk2dButton>("cloth_btn").enabled);
		Scene.Tap("cloth_btn");
		// The first cloth tap found mist (0) tagged mist; after spraying, the second tap finds it
		// tagged dirt.
		Assert.Equal("dirt", Scene.Find("mist (0)").tag);
		// All five mist patches and dirt1 are wiped, yet picbtnn stays disabled until dirt2 is
		// wiped as well.
		for (int i = 0; i <= 4; i++) Wipe("mist (" + i + ")");
		Wipe("dirt1");
		Player.Wait(1f);
		Assert.False(Scene.Get<tk2dButton>("picbtnn").enabled);
		Wipe("dirt2");
		Player.Wait(2f);
		Assert.Equal(8.35f, Scene.At("clothcleaning").x, 3);
		Assert.Null(Scene.Get<Drag>("clothcleaning"));
		// The hand hint settles at a different x on each level: -2.53 on level 7 and -2.88 on
		// level 4.
		Assert.Equal(level == 7 ? -2.53f : -2.88f, Scene.At("hand1").x, 3);
		Assert.True(Scene.Get<tk2dButton>("picbtnn").enabled);
		// TaskP1 is stopped here, so its still being stopped a second later shows that nothing
		// restarts it.
		Scene.Get<ParticleSystem>("TaskP1").Stop();
		Player.Wait(1f);
		Assert.False(Scene.Get<ParticleSystem>("TaskP1").isPlaying);
		Scene.Tap("picbtnn");
		Assert.True(Scene.On("picanim") && Scene.Get<Animator>("picanim").enabled);
		Player.Wait(2f);
		Assert.Equal(7f, Scene.At("next").x, 3);
		Player.Wait(1f);
		Assert.Equal(4.16f, Scene.At("next").x, 3);
		Scene.Tap("next");
		// Next leads from either battery level to level 5, the flash level.
		Assert.Equal(5, Player.Level);
	}
}
