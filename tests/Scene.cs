using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The tests' host. Levels (the start's) builds the menu, the device choice, the loading screen and
/// the start of each device level; this adds the rest of what the device, battery and flash levels
/// hold, as their scenes would: placeholders, the scripts attached, buttons wired, inspector fields.
/// The second device's levels (6, 7) carry ColliderScript1 where the first device's carry
/// ColliderScript, and Drag1 on the lens.
/// </summary>
public static class Scene
{
	/// <summary>Opens a level; with second, the flash level carries the second device's ColliderScript1.</summary>
	public static void Open(int level, bool second = false)
	{
		secondFlash = second;
		Player.Reset();
		TsAdsManager.Calls.Clear();
		GameManager.Instance.SelectionJ = 0;
		Player.LevelBuilder = Build;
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

	static void Build(int level)
	{
		Levels.Build(level);
		if (level == 3 || level == 6) Device(level == 6);
		if (level == 4 || level == 7) Battery(level == 7);
		if (level == 5) Flash(secondFlash);
	}

	static GameObject panel(string name)
	{
		GameObject hidden = Levels.Item(name);
		hidden.SetActive(false);
		return hidden;
	}

	/// <summary>A tool: draggable with Drag, a trigger with
	/// the level's ColliderScript and its inspector fields.</summary>
	static GameObject Tool(string name, bool second, bool drag = true, bool collider = true)
	{
		GameObject tool = Levels.Item(name, 0f, 0f, true, collider);
		tool.GetComponent<BoxCollider>().isTrigger = true;
		tool.AddComponent<Rigidbody>();
		if (drag) tool.AddComponent<Drag>();
		if (second)
		{
			ColliderScript1 script = tool.AddComponent<ColliderScript1>();
			script.magbg = magbg; script.magbg1 = magbg1; script.lensebg = lensebg; script.flash1 = flash1;
		}
		else
		{
			ColliderScript script = tool.AddComponent<ColliderScript>();
			script.magbg = magbg; script.magbg1 = magbg1; script.lensebg = lensebg; script.flash1 = flash1;
		}
		return tool;
	}

	static GameObject magbg, magbg1, lensebg, flash1;
	static bool secondFlash;

	static void Items(bool sprite, bool collider, params string[] names)
	{
		foreach (string name in names) Levels.Item(name, 0f, 0f, sprite, collider);
	}

	static void Device(bool second)
	{
		GameObject level = Find("Cleaningslim");
		magbg = panel("magbg");
		magbg1 = panel("magbg1");
		Levels.Button("screw_btn1", level, "onscrewbtn1", -7f);
		Levels.Button("screw_drvr_btn", level, "onscrewdriverbtn", -7f);
		Levels.Button("screw_drvr_btn1", level, "onscrewdriverbtn1", -7f);
		Levels.Button("magnifier_btn", level, "onmagnifierbtn", 7f);
		Levels.Button("magnifier_btn1", level, "onmagnifierbtn1", 7f);
		Levels.Button("circuit_btn", level, "oncircuitbtn", -7f, false);
		Levels.Button("glue_btn", level, "ongluebtn", -7f, false);
		Levels.Button("glue_btn1", level, "ongluebtn1", -7f);
		Levels.Button("next", level, second ? "play1" : "play", 7f);
		Items(false, true, "hand", "hand1", "hand2", "hand3", "hand4", "glue_line");
		Items(true, false, "screw1", "screw2", "magcollider", "magcollider1", "chip", "circuitchipcollide",
			"screw_hole", "screw_hole1", "screw_hole2", "screw_hole3", "screw_hole4", "screw_hole5");
		Items(true, true, "screwsound", "circuit_crack", "broken_dailer", "new_dailer", "layer1", "gluepart", "cammagnifier", "glue");
		Find("new_dailer").GetComponent<SpriteRenderer>().sprite = new Sprite();
		Find("glue").GetComponent<Animator>().enabled = false;
		Tool("screw_driver", second);
		Tool("screw_driver1", second, false, false);
		Tool("screw_driver2", second, false);
		Tool("magnifier", second);
		Tool("magnifier1", second);
		Tool("circuit_mag", second, true, false);
		Tool("circuitchip", second);
		Tool("glue1", second);
		Tool("broken_dailer1", second, false);
		for (int i = 3; i <= 6; i++)
		{
			GameObject screw = Levels.Item("screw" + i, 0f, 0f, true, false);
			screw.GetComponent<BoxCollider>().isTrigger = true;
			screw.AddComponent<Rigidbody>();
		}
		GameObject lens = Levels.Item("lense", 0f, 0f, true, false);
		if (second) lens.AddComponent<Drag1>();
		else lens.AddComponent<Drag>();
		foreach (string hand in new[] { "hand", "hand1", "hand2", "hand3", "hand4" }) Find(hand).GetComponent<Animator>().enabled = false;
	}

	static void Battery(bool second)
	{
		GameObject level = new GameObject("Batteryscene");
		Sprite[] pics = { new Sprite(), new Sprite(), new Sprite(), new Sprite() };
		if (second) level.AddComponent<Batteryscene1>().pics = pics;
		else level.AddComponent<Batteryscene>().pics = pics;
		lensebg = panel("lensebg");
		Levels.Button("lense_btn", level, "onlensebtn", 7f);
		Levels.Button("play", level, "onplay");
		Levels.Button("left", level, "picchange", -1f, false);
		Levels.Button("right", level, "picchange", 1f, false);
		Levels.Button("stop", level, "onstop", 0f, false);
		Levels.Button("cleaner_btn", level, "oncleaner", -7f);
		Levels.Button("cloth_btn", level, "oncloth", -7f, false);
		Levels.Button("picbtnn", level, "onplay1", 0f, false);
		Levels.Button("next", level, second ? "play1" : "play", 7f);
		Items(false, true, "hand", "hand1", "pics", "picanim", "spraypart");
		Items(true, true, "collider", "screen_crack", "rubsound", "slide", "spraysound", "TaskP1", "TaskP12", "TaskSound");
		Items(true, false, "lenscollide");
		Find("picanim").GetComponent<Animator>().enabled = false;
		Tool("lid", second);
		for (int i = 1; i <= 6; i++)
		{
			Tool("oldbattery" + i, second, true, false).tag = "oldbattery";
			Tool("newbattery" + i, second).tag = "newbattery";
		}
		Tool("lense1", second, true, false);
		Tool("lense2", second);
		Tool("spray", second);
		Tool("spraycollide", second, false);
		Tool("clothcleaning", second);
		foreach (string dirt in new[] { "dirt1", "dirt2" }) Levels.Item(dirt, 0f, 0f, false, false).tag = "dirt";
		for (int i = 0; i <= 4; i++) Levels.Item("mist (" + i + ")", 0f, 0f, false, false).tag = "mist";
	}

	static void Flash(bool second)
	{
		GameObject level = new GameObject("Flashscene");
		level.AddComponent<Flashscene>();
		flash1 = panel("flash1");
		Levels.Button("screw_drvr_btn", level, "onscrew", -7f);
		Levels.Button("magnifier_btn", level, "onmagnifier", -7f, false);
		Levels.Button("next", level, "play", 7f);
		Levels.Button("replay", level, "onreplay", 7f);
		Levels.Button("rateus", level, "rateus", 7f);
		Items(false, true, "hand", "hand1", "hand2", "hand3", "blue", "green", "red", "bluel", "greenl", "redl");
		Items(true, true, "blue_right", "green_right", "red_right", "flash_base1", "screwsound", "slide", "TaskP1", "TaskP12", "TaskSound",
			"blue_right (1)", "blue_left (1)", "red_left (1)", "red_right (1)", "green_left (1)", "green_right (1)");
		Items(true, false, "lidcollider", "screw_holel", "screw_holel1");
		Tool("screw_driver3", second);
		Tool("screw_driver4", second);
		Tool("lidd", second, true, false);
		Tool("magnifier11", second);
		foreach (string wire in new[] { "bcollide", "gcollide", "rcollide" }) Tool(wire, second);
		Tool("screwl", second, false).GetComponent<BoxCollider>().isTrigger = false;
		Tool("screwl1", second, false, false).GetComponent<BoxCollider>().isTrigger = false;
	}
}
