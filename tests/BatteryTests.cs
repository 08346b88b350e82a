using UnityEngine;
using Xunit;

/// <summary>Jobs 9 to 11 of the battery levels (4: Batteryscene, 7: Batteryscene1).</summary>
public class BatteryTests
{
	static GameManager game { get { return GameManager.Instance; } }

	static bool On(string name) { return Scene.Get<SpriteRenderer>(name).enabled; }

	static bool Live(string name) { return Scene.Get<BoxCollider>(name).enabled; }

	static float X(string name) { return Scene.Find(name).transform.position.x; }

	static void Batteries(string kind, int from, int to)
	{
		for (int i = from; i <= to; i++) Scene.Drop(kind + i, "collider");
		Player.Wait(2f);
	}

	static void ChangeBatteries()
	{
		Scene.Drop("lid", "collider");
		Player.Wait(1f);
		Batteries("oldbattery", 1, 6);
		Batteries("newbattery", 1, 6);
	}

	static void Wipe(string patch)
	{
		for (int i = 0; i < 15; i++) Player.Touch(Scene.Find("clothcleaning"), Scene.Find(patch));
	}

	[Fact]
	public void TheOldBatteriesComeOutAndTheNewOnesGoIntoTheirSlots()
	{
		Scene.Open(4);
		Assert.False(Player.Touch(Scene.Find("oldbattery1"), Scene.Find("collider")));
		Assert.True(Scene.Drop("lid", "collider"));
		Assert.False(Live("lid"));
		Player.Wait(1f);
		Assert.Equal(-3.61f, X("lid"), 3);
		Assert.True(Live("oldbattery6") && Live("collider"));
		Batteries("oldbattery", 1, 5);
		Assert.Equal(5, game.count);
		Assert.Equal(0f, X("newbattery1"));
		Batteries("oldbattery", 6, 6);
		Assert.Equal(3.58f, X("newbattery6"), 3);
		Assert.Equal(-2.32f, X("collider"), 3);
		Batteries("newbattery", 1, 5);
		Assert.Equal(-0.41f, Scene.Find("newbattery1").transform.position.y, 3);
		Assert.Equal(2, Scene.Get<SpriteRenderer>("newbattery1").sortingOrder);
		Assert.False(Live("lense1"));
		Assert.Equal(-3.61f, X("lid"), 3);
		Batteries("newbattery", 6, 6);
		Assert.Equal(6, game.count1);
		Assert.Equal(-2.34f, X("lid"), 3);
		Assert.True(Live("lense1") && Live("lenscollide"));
		Assert.True(Scene.Get<ParticleSystem>("TaskP1").isPlaying);
	}

	[Fact]
	public void TheLensIsChangedAndTheScreenShowsItsDirtAfterAWait()
	{
		Scene.Open(4);
		ChangeBatteries();
		Assert.True(Scene.Drop("lense1", "lenscollide"));
		Player.Wait(1f);
		Assert.Equal(5.94f, X("lense1"), 3);
		Player.Wait(1f);
		Assert.Equal(4.11f, X("lense_btn"), 3);
		Assert.True(Scene.Find("lense2").transform.localScale.x < 1f);
		Scene.Tap("lense_btn");
		Assert.True(Live("lenscollide"));
		Player.Wait(1f);
		Assert.Equal(3.75f, X("lense2"), 3);
		Assert.True(Scene.Drop("lense2", "lenscollide"));
		Assert.False(On("oldbattery3"));
		Player.Wait(1.3f);
		Assert.Equal(0.6f, Scene.Find("lense2").transform.localScale.x, 3);
		Assert.Equal(0.55f, X("lense2"), 3);
		Assert.False(On("dirt1"));
		Assert.Null(Scene.Find("lensebg"));
		Player.Wait(0.25f);
		Assert.True(On("dirt1") && On("dirt2"));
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
		Assert.Equal(level == 7 ? new[] { "ShowUnityAd" } : new string[0], TsAdsManager.Calls);
		Scene.Tap("right");
		Assert.False(On("pics"));
		Scene.Tap("play");
		Sprite[] pics = level == 7 ? Scene.Get<Batteryscene1>("Batteryscene").pics : Scene.Get<Batteryscene>("Batteryscene").pics;
		for (int i = 0; i < 4; i++)
		{
			Assert.False(Scene.Get<tk2dButton>("stop").enabled);
			Scene.Tap(i % 2 == 0 ? "right" : "left");
			Assert.Same(pics[i], Scene.Get<SpriteRenderer>("pics").sprite);
		}
		Assert.True(Scene.Get<tk2dButton>("stop").enabled);
		Assert.True(On("hand1"));
		Scene.Tap("right");
		Assert.Same(pics[0], Scene.Get<SpriteRenderer>("pics").sprite);
		Scene.Tap("stop");
		Assert.False(On("pics"));
		Player.Wait(1f);
		Assert.Equal(-4.04f, X("cloth_btn"), 3);
		Scene.Tap("cloth_btn");
		Assert.Equal("mist", Scene.Find("mist (0)").tag);
		Scene.Tap("cleaner_btn");
		Player.Wait(1f);
		Player.Press(Scene.Find("spray"));
		Assert.True(Scene.Get<ParticleSystem>("spraypart").isPlaying);
		for (int i = 0; i < 4; i++) Player.Touch(Scene.Find("spraycollide"), Scene.Find("mist (" + i + ")"));
		Player.Wait(1f);
		Assert.Equal(4, game.ctr);
		Assert.False(Scene.Get<tk2dButton>("cloth_btn").enabled);
		Player.Touch(Scene.Find("spraycollide"), Scene.Find("mist (4)"));
		Player.Release();
		Player.Wait(2f);
		Assert.True(On("mist (4)"));
		Assert.Equal(8.56f, X("spray"), 3);
		Assert.True(Scene.Get<tk2dButton>("cloth_btn").enabled);
		Scene.Tap("cloth_btn");
		Assert.Equal("dirt", Scene.Find("mist (0)").tag);
		for (int i = 0; i <= 4; i++) Wipe("mist (" + i + ")");
		Wipe("dirt1");
		Player.Wait(1f);
		Assert.False(Scene.Get<tk2dButton>("picbtnn").enabled);
		Wipe("dirt2");
		Player.Wait(2f);
		Assert.Equal(8.35f, X("clothcleaning"), 3);
		Assert.Null(Scene.Get<Drag>("clothcleaning"));
		Assert.Equal(level == 7 ? -2.53f : -2.88f, X("hand1"), 3);
		Assert.True(Scene.Get<tk2dButton>("picbtnn").enabled);
		Scene.Get<ParticleSystem>("TaskP1").Stop();
		Player.Wait(1f);
		Assert.False(Scene.Get<ParticleSystem>("TaskP1").isPlaying);
		Scene.Tap("picbtnn");
		Assert.True(On("picanim") && Scene.Get<Animator>("picanim").enabled);
		Player.Wait(2f);
		Assert.Equal(7f, X("next"), 3);
		Player.Wait(1f);
		Assert.Equal(4.16f, X("next"), 3);
		Scene.Tap("next");
		Assert.Equal(5, Player.Level);
	}
}
