/*
 * Walks the first device's repair on level 3 stage by stage: brushing, taking out the cover
 * screws, moving the lens, the magnifier and the inner screws, then the chip and glue, refitting
 * both screw sets and gluing the dial. Each internal helper replays one stage, with the waits its
 * animations need. ToTheChip chains the first five stages, so a test reaches its own stage by
 * running the earlier ones in the game's order, and SecondDeviceTests reuses the helpers on level
 * 6. Progress is read from counters on GameManager.Instance and from which colliders, sprites and
 * Drag components are present or enabled.
 */
using UnityEngine;
using Xunit;

/// <summary>The first device's level (3): Cleaningslim, Drag and ColliderScript.</summary>
public class DeviceTests
{
	static GameManager game { get { return GameManager.Instance; } }

	/// <summary>
	/// Touches the brush's "collider" object to a dirt patch the given number of times; one touch
	/// lowers that patch's alpha to 0.9.
	/// </summary>
	static void Rub(string dirt, int times)
	{
		for (int i = 0; i < times; i++) Player.Touch(Scene.Find("collider"), Scene.Find(dirt));
	}

	// The level's stages in the order the game hands them on; each test runs those before its own.
	internal static void Brush()
	{
		Scene.Tap("brush_btn");
		Player.Press(Scene.Find("brush"));
		Rub("dirt", 10);
		Rub("dirt1", 10);
		Player.Release();
		Player.Wait(2f);
	}

	/// <summary>
	/// The driver must go to screw1 before screw2. The 5- and 6-second waits let each unscrewing
	/// finish before the driver's Drag returns.
	/// </summary>
	internal static void CoverScrewsOut()
	{
		Scene.Tap("screw_btn");
		Player.Wait(1f);
		Scene.Drop("screw_driver", "screw1");
		Player.Wait(5f);
		Scene.Drop("screw_driver", "screw2");
		Player.Wait(6f);
	}

	/// <summary>Drags the lens: lensectr1 decides where it goes.</summary>
	internal static void DragLens()
	{
		Player.Press(Scene.Find("lense"));
		// The lens is always moved to (-1, 0, 0), and lensectr1 picks where it settles: x -1.87 at
		// 0, and x 0.77 at 1.
		Player.Move(new Vector3(-1f, 0f, 0f));
		Player.Release();
		Player.Wait(1f);
	}

	internal static void Magnifier()
	{
		Scene.Tap("magnifier_btn");
		Player.Wait(1f);
		Scene.Drop("magnifier", "magcollider");
		Player.Wait(1f);
	}

	/// <summary>
	/// Screws 3 to 6 come out in order, with a 6-second wait after each.
	/// </summary>
	internal static void InnerScrewsOut()
	{
		Scene.Tap("screw_drvr_btn");
		Player.Wait(1f);
		for (int i = 3; i <= 6; i++)
		{
			Scene.Drop("screw_driver", "screw" + i);
			Player.Wait(6f);
		}
	}

	/// <summary>
	/// gluecomplt is sent to Cleaningslim directly, so the glue line shows without waiting for the
	/// glue Animator.
	/// </summary>
	internal static void Chip()
	{
		Scene.Drop("circuit_mag", "chip");
		Scene.Tap("glue_btn");
		Scene.Find("Cleaningslim").SendMessage("gluecomplt");
		Scene.Tap("circuit_btn");
		Player.Wait(1f);
		Scene.Drop("circuitchip", "circuitchipcollide");
	}

	/// <summary>
	/// Screw i goes into screw_hole i-1, so screw3 goes into screw_hole2 and so on up to screw6
	/// into screw_hole5; screw_driver1 then tightens them in the same order.
	/// </summary>
	internal static void InnerScrewsBack()
	{
		for (int i = 3; i <= 6; i++) Scene.Drop("screw" + i, "screw_hole" + (i - 1));
		Player.Wait(2f);
		Scene.Tap("screw_drvr_btn1");
		Player.Wait(1f);
		for (int i = 3; i <= 6; i++)
		{
			Scene.Drop("screw_driver1", "screw" + i);
			Player.Wait(5f);
		}
		Player.Wait(2f);
	}

	/// <summary>
	/// The lens is dragged first because, with lensectr1 at 1, that drag leaves screw_hole and
	/// screw_hole1 live for the cover screws.
	/// </summary>
	internal static void CoverScrewsBack()
	{
		DragLens();
		Scene.Drop("screw1", "screw_hole");
		Scene.Drop("screw2", "screw_hole1");
		Player.Wait(1f);
		Scene.Tap("screw_btn1");
		Player.Wait(1f);
		Scene.Drop("screw_driver2", "screw1");
		Player.Wait(5f);
		Scene.Drop("screw_driver2", "screw2");
		Player.Wait(5f);
	}

	internal static void ToTheChip()
	{
		Brush();
		CoverScrewsOut();
		DragLens();
		Magnifier();
		InnerScrewsOut();
	}

	[Fact]
	public void BrushingBothDirtPatchesClearsThemAndBringsTheScrewButton()
	{
		Scene.Open(3);
		Player.Wait(1f);
		Assert.Equal(-4.18f, Scene.At("brush_btn").x, 3);
		Scene.Tap("brush_btn");
		Assert.True(Scene.On("hand5"));
		// The tap disables the button and shows the hand5 hint, which the first rub then hides.
		Assert.False(Scene.Get<tk2dButton>("brush_btn").enabled);
		Player.Wait(1f);
		Assert.Equal(-3.6f, Scene.At("brush").x, 3);
		Player.Press(Scene.Find("brush"));
		Rub("dirt", 1);
		Assert.False(Scene.On("hand5"));
		Assert.Equal(0.9f, Scene.Get<SpriteRenderer>("dirt").color.a, 3);
		Assert.True(Scene.Get<AudioSource>("rubsound").isPlaying);
		Rub("dirt", 9);
		Rub("dirt1", 10);
		Player.Release();
		Assert.False(Scene.Get<AudioSource>("rubsound").isPlaying);
		Assert.Null(Scene.Get<Drag>("brush"));
		Assert.True(Scene.Get<ParticleSystem>("TaskP1").isPlaying);
		Assert.True(Scene.Get<AudioSource>("TaskSound").isPlaying);
		// On release with both patches clear, the collider and both dirt colliders are off, the
		// brush's Drag is gone and the rub sound stops.
		Assert.False(Scene.Live("collider") || Scene.Live("dirt") || Scene.Live("dirt1"));
		Player.Wait(2f);
		Assert.Equal(8.35f, Scene.At("brush").x, 3);
		Assert.Equal(-4.18f, Scene.At("screw_btn").x, 3);
	}

	[Fact]
	public void BrushingCompletesOnlyWithBothPatchesClearAndOnlyOnce()
	{
		Scene.Open(3);
		Scene.Tap("brush_btn");
		// Twelve rubs on dirt alone do not finish the task: the collider stays live and screw_btn
		// stays off screen at x -7.
		Rub("dirt", 12);
		Player.Wait(1f);
		Assert.True(Scene.Live("collider"));
		Assert.False(Scene.Get<ParticleSystem>("TaskP1").isPlaying);
		Assert.Equal(-7f, Scene.At("screw_btn").x);
		Rub("dirt1", 10);
		// TaskP1 is stopped and rubsound restarted after completion, so the checks that follow
		// show that completion does not run again.
		Scene.Get<ParticleSystem>("TaskP1").Stop();
		Scene.Get<AudioSource>("rubsound").Play();
		Player.Wait(1f);
		Assert.False(Scene.Get<ParticleSystem>("TaskP1").isPlaying);
		Assert.True(Scene.Get<AudioSource>("rubsound").isPlaying);
	}

	[Fact]
	public void TheCoverScrewsComeOutInOrderAndHandTheLensOn()
	{
		Scene.Open(3);
		Brush();
		Scene.Tap("screw_btn");
		Player.Wait(1f);
		Assert.Equal(-2.37f, Scene.Find("screw_driver").transform.localPosition.x, 3);
		// screw2 refuses the driver while screw1 is still in. Unscrewing screw1 raises ctr to 1
		// and takes the driver's Drag.
		Assert.False(Player.Touch(Scene.Find("screw_driver"), Scene.Find("screw2")));
		Assert.True(Scene.Drop("screw_driver", "screw1"));
		Assert.Equal(1, game.ctr);
		Assert.Null(Scene.Get<Drag>("screw_driver"));
		Assert.False(Scene.Live("screw1"));
		// screw2's collider is off while screw1 unscrews and comes back after 5 seconds, together
		// with the driver's Drag.
		Player.Wait(3f);
		Assert.False(Scene.Live("screw2"));
		Player.Wait(2f);
		Assert.NotNull(Scene.Get<Drag>("screw_driver"));
		Assert.True(Scene.Live("screw2"));
		Assert.Equal(-4.37f, Scene.Find("screw1").transform.localPosition.x, 3);
		Scene.Drop("screw_driver", "screw2");
		Player.Wait(6f);
		Assert.False(Scene.Live("screw_driver"));
		Assert.Equal(8.5f, Scene.At("screw_driver").x, 3);
		Assert.True(Scene.Live("lense"));
		Assert.True(Scene.On("hand1"));
		// lensectr1 is still 0 after the cover screws, so the first DragLens puts the lens aside
		// at x -1.87.
		Assert.Equal(0, game.lensectr1);
		Assert.True(Scene.Get<ParticleSystem>("TaskP1").isPlaying);
	}

	[Fact]
	public void TheLensGoesAsideForTheMagnifierWhichOpensTheCloseUp()
	{
		Scene.Open(3);
		Brush();
		CoverScrewsOut();
		DragLens();
		Assert.Null(Scene.Get<Drag>("lense"));
		Assert.False(Scene.Live("lense"));
		Assert.Equal(-1.87f, Scene.At("lense").x, 3);
		Assert.Equal(4.08f, Scene.At("magnifier_btn").x, 3);
		Scene.Tap("magnifier_btn");
		Assert.True(Scene.Live("magcollider"));
		Player.Wait(1f);
		Assert.True(Scene.Drop("magnifier", "magcollider"));
		Assert.True(Scene.Get<ParticleSystem>("TaskP1").isPlaying);
		// GameObject.Find returns magbg only a second after the magnifier drop.
		Assert.Null(Scene.Find("magbg"));
		Player.Wait(1f);
		Assert.NotNull(Scene.Find("magbg"));
		Player.Wait(0.25f);
		Assert.True(Scene.Find("screw_drvr_btn").transform.localScale.x < 1f);
	}

	[Fact]
	public void TheInnerScrewsComeOutOneAfterAnotherAndGoBackIntoTheirHoles()
	{
		Scene.Open(3);
		ToTheChip();
		// ToTheChip leaves ctr1 at 3 and enables circuit_mag for the chip stage.
		Assert.Equal(3, game.ctr1);
		Assert.True(Scene.Live("circuit_mag"));
		Chip();
		for (int i = 3; i <= 6; i++) Assert.NotNull(Scene.Get<Drag>("screw" + i));
		Scene.Drop("screw3", "screw_hole2");
		Scene.Drop("screw4", "screw_hole3");
		Scene.Drop("screw5", "screw_hole4");
		Player.Wait(2f);
		// Three screws back give count 3 and keep screw_drvr_btn1 off screen at x -7; the fourth
		// brings it in.
		Assert.Equal(3, game.count);
		Assert.Equal(-7f, Scene.At("screw_drvr_btn1").x);
		Scene.Drop("screw6", "screw_hole5");
		Player.Wait(2f);
		Assert.Equal(-4.14f, Scene.At("screw_drvr_btn1").x, 3);
		Scene.Tap("screw_drvr_btn1");
		Player.Wait(1f);
		for (int i = 3; i <= 6; i++)
		{
			// Each next screw refuses screw_driver1 until the one before it has been tightened, so
			// the order 3 to 6 is enforced.
			if (i < 6) Assert.False(Player.Touch(Scene.Find("screw_driver1"), Scene.Find("screw" + (i + 1))));
			Scene.Drop("screw_driver1", "screw" + i);
			Player.Wait(5f);
		}
		// Once all four are tightened, ctr2 is 3. Two seconds later magbg is gone, the lens has
		// its Drag again, lensectr1 is 1 and hand4 shows.
		Assert.Equal(3, game.ctr2);
		Player.Wait(2f);
		Assert.Null(Scene.Find("magbg"));
		Assert.NotNull(Scene.Get<Drag>("lense"));
		Assert.Equal(1, game.lensectr1);
		Assert.True(Scene.On("hand4"));
	}

	[Fact]
	public void TheCoverScrewsGoBackAndTheSecondDriverTightensThem()
	{
		Scene.Open(3);
		ToTheChip();
		Chip();
		InnerScrewsBack();
		DragLens();
		Assert.Equal(0.77f, Scene.At("lense").x, 3);
		Assert.Null(Scene.Get<Drag>("lense"));
		Assert.False(Scene.Live("lense"));
		Assert.True(Scene.Live("screw_hole") && Scene.Live("screw_hole1"));
		Scene.Drop("screw1", "screw_hole");
		// The first refitted cover screw sets screwcount to 1 and leaves screw_btn1 off screen.
		// The second brings the button in and restarts TaskP1, which is stopped in between to show
		// exactly that.
		Assert.Equal(1, game.screwcount);
		Assert.Equal(-7f, Scene.At("screw_btn1").x);
		Scene.Get<ParticleSystem>("TaskP1").Stop();
		Scene.Drop("screw2", "screw_hole1");
		Player.Wait(1f);
		Assert.Equal(-4.16f, Scene.At("screw_btn1").x, 3);
		Assert.True(Scene.Get<ParticleSystem>("TaskP1").isPlaying);
		Scene.Tap("screw_btn1");
		Player.Wait(1f);
		Scene.Drop("screw_driver2", "screw1");
		Player.Wait(5f);
		Assert.NotNull(Scene.Get<Drag>("screw_driver2"));
		Scene.Drop("screw_driver2", "screw2");
		Player.Wait(5f);
		// Tightening both cover screws brings ctr3 to 2 and brings magnifier_btn1 in.
		Assert.Equal(2, game.ctr3);
		Assert.Equal(4.14f, Scene.At("magnifier_btn1").x, 3);
	}

	[Fact]
	public void TheChipIsReplacedTheDialGluedAndNextLoadsTheBatteryLevel()
	{
		Scene.Open(3);
		ToTheChip();
		Scene.Tap("glue_btn");
		// Tapping glue before the chip is swapped does not start the glue Animator. The glue
		// button is enabled again once circuit_mag has been dropped on the chip.
		Assert.False(Scene.Get<Animator>("glue").enabled);
		Assert.True(Scene.Drop("circuit_mag", "chip"));
		Assert.False(Scene.On("circuit_crack") || Scene.On("screw_hole2"));
		Assert.True(Scene.Get<tk2dButton>("glue_btn").enabled);
		Scene.Tap("glue_btn");
		Assert.True(Scene.Get<Animator>("glue").enabled);
		Scene.Find("Cleaningslim").SendMessage("gluecomplt");
		Assert.True(Scene.On("glue_line"));
		Scene.Tap("circuit_btn");
		Player.Wait(1f);
		Assert.Equal(4.17f, Scene.Find("circuitchip").transform.localPosition.x, 3);
		Assert.True(Scene.Drop("circuitchip", "circuitchipcollide"));
		Assert.True(Scene.On("screw_hole2") && Scene.Live("screw_hole5"));
		InnerScrewsBack();
		CoverScrewsBack();
		Scene.Tap("magnifier_btn1");
		Player.Wait(1f);
		Assert.True(Scene.Drop("magnifier1", "magcollider1"));
		Player.Wait(1f);
		Assert.NotNull(Scene.Find("magbg1"));
		Scene.Tap("glue_btn1");
		Player.Wait(1f);
		Assert.Null(Scene.Get<Drag>("broken_dailer1"));
		// broken_dailer1 has no Drag until the glue is done. Meanwhile layer1's height grows from
		// 0.1 to 0.26 while gluepart plays, and then gluepart stops.
		Scene.Drop("glue1", "broken_dailer1");
		Player.Wait(1.1f);
		Assert.True(Scene.Get<ParticleSystem>("gluepart").isPlaying);
		Player.Wait(1f);
		Assert.Equal(0.1f, Scene.Get<SpriteRenderer>("layer1").size.y);
		Player.Wait(2f);
		Assert.Equal(0.26f, Scene.Get<SpriteRenderer>("layer1").size.y);
		Assert.False(Scene.Get<ParticleSystem>("gluepart").isPlaying);
		Player.Wait(2f);
		Assert.NotNull(Scene.Get<Drag>("broken_dailer1"));
		Assert.Equal(7f, Scene.At("next").x);
		// Pressing the dial gives broken_dailer the sprite of new_dailer and hides layer1.
		Player.Press(Scene.Find("broken_dailer1"));
		Assert.Same(Scene.Get<SpriteRenderer>("new_dailer").sprite, Scene.Get<SpriteRenderer>("broken_dailer").sprite);
		Assert.False(Scene.On("layer1"));
		Player.Release();
		Player.Wait(2f);
		Assert.Null(Scene.Find("magnifier1"));
		Assert.Null(Scene.Find("cammagnifier"));
		Assert.Equal(4.16f, Scene.At("next").x, 3);
		Scene.Tap("next");
		// Next leads to the battery level, 4, with one Unity ad call.
		Assert.Equal(4, Player.Level);
		Assert.Equal(new[] { "ShowUnityAd" }, TsAdsManager.Calls);
	}
}
