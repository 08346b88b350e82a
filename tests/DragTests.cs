/*
 * Checks Drag by itself, placing objects or setting counters directly rather than replaying the
 * stages. A pressed object follows the pointer at z 0, is raised to sortingOrder 5, plays the
 * slide sound and shows a hand hint. On release it returns to where it started. Where the hint
 * goes depends on the object and on GameManager counters.
 */
using UnityEngine;
using Xunit;

/// <summary>Dragging with Drag, and the hint rules of its pick-up and release.</summary>
public class DragTests
{
	/// <summary>
	/// Compares only x and y, to three decimals; z is left out.
	/// </summary>
	static void AssertAt(float x, float y, Vector3 position)
	{
		Assert.Equal(x, position.x, 3);
		Assert.Equal(y, position.y, 3);
	}

	[Fact]
	public void ADraggedToolFollowsThePointerWithItsHintAndReturnsOnRelease()
	{
		Scene.Open(4);
		GameObject battery = Scene.Find("newbattery1");
		// Starting at z 2 shows that release restores the full start position, z included,
		// although the drag keeps z at 0.
		battery.transform.position = new Vector3(3f, 1f, 2f);
		Player.Press(battery);
		Assert.True(Scene.Get<AudioSource>("slide").isPlaying);
		Assert.True(Scene.Get<SpriteRenderer>("hand").enabled);
		AssertAt(-2.38f, 0.53f, Scene.Find("hand").transform.localPosition);
		Assert.Equal(5, battery.GetComponent<SpriteRenderer>().sortingOrder);
		Player.Move(new Vector3(0.5f, -1f, 0f));
		AssertAt(0.5f, -1f, battery.transform.position);
		Assert.Equal(0f, battery.transform.position.z);
		Player.Move(new Vector3(-2f, 2f, 0f));
		AssertAt(-2f, 2f, battery.transform.position);
		Player.Release();
		Assert.Equal(new Vector3(3f, 1f, 2f), battery.transform.position);
		Assert.False(Scene.Get<SpriteRenderer>("hand").enabled);
		Assert.Equal(4, battery.GetComponent<SpriteRenderer>().sortingOrder);
	}

	[Fact]
	public void AnOldBatteryLeavesTheHintOnTheNewBatterysSpot()
	{
		Scene.Open(4);
		GameObject battery = Scene.Find("oldbattery1");
		// Enabling oldbattery1's collider directly lets the test press it without taking the lid
		// off first.
		battery.GetComponent<BoxCollider>().enabled = true;
		Player.Press(battery);
		AssertAt(-4.09f, -1.51f, Scene.Find("hand").transform.localPosition);
		Player.Release();
		// After an old battery is released, the hint stays on and moves to the new battery's spot,
		// and the battery's sortingOrder drops to 2 rather than 4.
		Assert.True(Scene.Get<SpriteRenderer>("hand").enabled);
		AssertAt(-2.38f, 0.53f, Scene.Find("hand").transform.localPosition);
		Assert.Equal(2, battery.GetComponent<SpriteRenderer>().sortingOrder);
	}

	[Fact]
	public void TheScrewdriversHintFollowsItsCountersAndNoneShowsPastThem()
	{
		Scene.Open(3);
		GameObject driver = Scene.Find("screw_driver");
		// With ctr at 1 and ctr1 at 2, both hand and hand3 show at their spots; with both counters
		// at 20, neither shows.
		GameManager.Instance.ctr = 1;
		GameManager.Instance.ctr1 = 2;
		Player.Press(driver);
		AssertAt(1.62f, -0.46f, Scene.Find("hand").transform.localPosition);
		AssertAt(1.7f, 0.47f, Scene.Find("hand3").transform.localPosition);
		Assert.True(Scene.Get<SpriteRenderer>("hand3").enabled);
		Player.Release();
		Assert.False(Scene.Get<SpriteRenderer>("hand").enabled);
		Assert.False(Scene.Get<SpriteRenderer>("hand3").enabled);
		GameManager.Instance.ctr = 20;
		GameManager.Instance.ctr1 = 20;
		Player.Press(driver);
		Assert.False(Scene.Get<SpriteRenderer>("hand").enabled);
		Assert.False(Scene.Get<SpriteRenderer>("hand3").enabled);
	}
}
