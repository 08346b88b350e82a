using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The tests' host: opens a level afresh, built by the start's Levels, and finds, taps and drops
/// its objects.
/// </summary>
public static class Scene
{
	/// <summary>Opens a level; with second, the flash level carries the second device's ColliderScript1.</summary>
	public static void Open(int level, bool second = false)
	{
		Player.Reset();
		TsAdsManager.Calls.Clear();
		GameManager.Instance.SelectionJ = 0;
		Player.LevelBuilder = built => Levels.Build(built, second);
		Player.Load(level);
		Player.Frame();
	}

	public static GameObject Find(string name) { return GameObject.Find(name); }

	public static T Get<T>(string name) where T : class { return GameObject.Find(name).GetComponent<T>(); }

	public static bool On(string name) { return Get<SpriteRenderer>(name).enabled; }

	public static bool Live(string name) { return Get<BoxCollider>(name).enabled; }

	public static Vector3 At(string name) { return GameObject.Find(name).transform.position; }

	public static void Tap(string name) { Player.Tap(GameObject.Find(name)); }

	/// <summary>Picks the item up, moves it over the target, lets them touch, releases it.</summary>
	public static bool Drop(string item, string target)
	{
		GameObject held = GameObject.Find(item), onto = GameObject.Find(target);
		Player.Press(held);
		Player.Move(onto.transform.position);
		bool touched = Player.Touch(held, onto);
		Player.Release();
		return touched;
	}
}
