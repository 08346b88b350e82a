using UnityEngine;

/// <summary>
/// The host's part of every level, 0 to 7: what each level's scene would hold, as blank placeholders,
/// with the scripts attached, the buttons wired to their handlers and the inspector fields set.
/// The second device's levels (6, 7) carry ColliderScript1 where the first device's carry
/// ColliderScript, and Drag1 on the lens; with secondFlash, so does the flash level (5).
/// </summary>
public static class Levels
{
	/// <summary>
	/// Makes the camera first, then the one level asked for. Any number outside 0 to 7 leaves a
	/// scene with only the camera. secondFlash is read only for level 5.
	/// </summary>
	public static void Build(int level, bool secondFlash = false)
	{
		GameObject camera = new GameObject("Main Camera");
		// Camera.main finds a camera by the MainCamera tag, so scripts that use it reach this one.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		if (level == 0) Menu();
		if (level == 1) Choice();
		if (level == 2) Loading();
		if (level == 3 || level == 6) Device(level == 6);
		if (level == 4 || level == 7) Battery(level == 7);
		if (level == 5) Flash(secondFlash);
	}

	/// <summary>A placeholder at a local position, its sprite and collider on or off.</summary>
	static GameObject Item(string name, float x = 0f, float y = 0f, bool sprite = true, bool collider = true)
	{
		// Player.Make must return an object with a SpriteRenderer and a BoxCollider, or these
		// lines throw. Later code also reads AudioSource and Animator from such objects.
		GameObject item = Player.Make(name);
		item.transform.localPosition = new Vector3(x, y, 0f);
		item.GetComponent<SpriteRenderer>().enabled = sprite;
		item.GetComponent<BoxCollider>().enabled = collider;
		return item;
	}

	/// <summary>A 2D Toolkit button that sends message to target's scripts when tapped.</summary>
	static GameObject Button(string name, GameObject target, string message, float x = 0f, bool live = true)
	{
		GameObject button = Item(name, x);
		tk2dButton tk2d = button.AddComponent<tk2dButton>();
		tk2d.targetObject = target;
		tk2d.messageName = message;
		// With live false the button exists but ignores taps until the level's script enables it.
		tk2d.enabled = live;
		return button;
	}

	/// <summary>
	/// A panel starts inactive, so GameObject.Find cannot reach it. Its reference goes into a
	/// static field and from there into each tool's script.
	/// </summary>
	static GameObject Panel(string name)
	{
		GameObject hidden = Item(name);
		hidden.SetActive(false);
		return hidden;
	}

	/// <summary>A tool: draggable with Drag, a trigger with the level's ColliderScript and its
	/// inspector fields.</summary>
	static GameObject Tool(string name, bool second, bool drag = true, bool collider = true)
	{
		GameObject tool = Item(name, 0f, 0f, true, collider);
		// Unity raises trigger messages only when one of the two colliders has a Rigidbody, so
		// every tool carries its own.
		tool.GetComponent<BoxCollider>().isTrigger = true;
		tool.AddComponent<Rigidbody>();
		if (drag) tool.AddComponent<Drag>();
		if (second)
		{
			ColliderScript1 script = tool.AddComponent<ColliderScript1>();
			// Only the panel made earlier in this level is current here. The other fields still
			// hold what an earlier Build stored, or null.
			script.magbg = magbg; script.magbg1 = magbg1; script.lensebg = lensebg; script.flash1 = flash1;
		}
		else
		{
			ColliderScript script = tool.AddComponent<ColliderScript>();
			script.magbg = magbg; script.magbg1 = magbg1; script.lensebg = lensebg; script.flash1 = flash1;
		}
		return tool;
	}

	/// <summary>
	/// These are static, so they outlive each Build call. A level must make its panel before its
	/// tools, or the tools copy a stale one.
	/// </summary>
	static GameObject magbg, magbg1, lensebg, flash1;

	static void Items(bool sprite, bool collider, params string[] names)
	{
		foreach (string name in names) Item(name, 0f, 0f, sprite, collider);
	}

	static void Menu()
	{
		GameObject menu = new GameObject("MainScene");
		menu.AddComponent<MainScene>().bgsound = Item("bgsound").GetComponent<AudioSource>();
		Item("title", 0f, 6f);
		Button("play", menu, "play");
		Button("rate_us", menu, "rateus", -3f);
		Button("more", menu, "more", 3f);
		GameObject dialog = Item("ExitDialog", 10f);
		dialog.AddComponent<ExitDialog>();
		Button("yes", dialog, "BtnYes", 9f);
		Button("no", dialog, "BtnNo", 11f);
		Button("rate", dialog, "BtnRate", 10f);
	}

	static void Choice()
	{
		GameObject choice = new GameObject("SelectionScene");
		choice.AddComponent<SelectionScene>();
		Button("device1", choice, "device1", -3f);
		Button("device2", choice, "device2", 3f);
	}

	static void Loading()
	{
		new GameObject("LoadingScene").AddComponent<LoadingScene>();
		Item("front-bar").transform.localScale = new Vector3(0f, 1f, 1f);
	}

	static void Device(bool second)
	{
		GameObject level = new GameObject("Cleaningslim");
		level.AddComponent<Cleaningslim>();
		Button("brush_btn", level, "onbrushbtn", -7f);
		Button("screw_btn", level, "onscrewbtn", -7f);
		Item("hand5", 0f, 0f, false);
		Item("brush", -8f).AddComponent<Drag>();
		GameObject collider = Item("collider", -8f);
		collider.GetComponent<BoxCollider>().isTrigger = true;
		if (second) collider.AddComponent<ColliderScript1>();
		else collider.AddComponent<ColliderScript>();
		Item("dirt", -0.5f).tag = "dirt";
		Item("dirt1", 0.5f).tag = "dirt";
		foreach (string name in new[] { "rubsound", "slide", "TaskP1", "TaskP12", "TaskSound" }) Item(name);
		// These come before the Tool calls below, which copy the fields.
		magbg = Panel("magbg");
		magbg1 = Panel("magbg1");
		Button("screw_btn1", level, "onscrewbtn1", -7f);
		Button("screw_drvr_btn", level, "onscrewdriverbtn", -7f);
		Button("screw_drvr_btn1", level, "onscrewdriverbtn1", -7f);
		Button("magnifier_btn", level, "onmagnifierbtn", 7f);
		Button("magnifier_btn1", level, "onmagnifierbtn1", 7f);
		Button("circuit_btn", level, "oncircuitbtn", -7f, false);
		Button("glue_btn", level, "ongluebtn", -7f, false);
		Button("glue_btn1", level, "ongluebtn1", -7f);
		// The second device's next sends play1 instead of play.
		Button("next", level, second ? "play1" : "play", 7f);
		Items(false, true, "hand", "hand1", "hand2", "hand3", "hand4", "glue_line");
		Items(true, false, "screw1", "screw2", "magcollider", "magcollider1", "chip", "circuitchipcollide",
			"screw_hole", "screw_hole1", "screw_hole2", "screw_hole3", "screw_hole4", "screw_hole5");
		Items(true, true, "screwsound", "circuit_crack", "broken_dailer", "new_dailer", "layer1", "gluepart", "cammagnifier", "glue");
		// new_dailer gets a sprite object of its own so that the later swap onto broken_dailer can
		// be checked by identity.
		GameObject.Find("new_dailer").GetComponent<SpriteRenderer>().sprite = new Sprite();
		// The glue animation stays off until glue_btn is tapped with the chip out.
		GameObject.Find("glue").GetComponent<Animator>().enabled = false;
		Tool("screw_driver", second);
		Tool("screw_driver1", second, false, false);
		Tool("screw_driver2", second, false);
		Tool("magnifier", second);
		Tool("magnifier1", second);
		Tool("circuit_mag", second, true, false);
		Tool("circuitchip", second);
		Tool("glue1", second);
		Tool("broken_dailer1", second, false);
		// Screws 3 to 6 get a trigger and a Rigidbody but no script, and their colliders start
		// off.
		for (int i = 3; i <= 6; i++)
		{
			GameObject screw = Item("screw" + i, 0f, 0f, true, false);
			screw.GetComponent<BoxCollider>().isTrigger = true;
			screw.AddComponent<Rigidbody>();
		}
		GameObject lens = Item("lense", 0f, 0f, true, false);
		if (second) lens.AddComponent<Drag1>();
		else lens.AddComponent<Drag>();
		// This must run after the hands exist. GameObject.Find sees only active objects and
		// returns the first match, so each name must be unique.
		foreach (string hand in new[] { "hand", "hand1", "hand2", "hand3", "hand4" }) GameObject.Find(hand).GetComponent<Animator>().enabled = false;
	}

	static void Battery(bool second)
	{
		GameObject level = new GameObject("Batteryscene");
		// All four pictures are shared by reference with the level script. Browsing wraps from the
		// fourth back to the first.
		Sprite[] pics = { new Sprite(), new Sprite(), new Sprite(), new Sprite() };
		if (second) level.AddComponent<Batteryscene1>().pics = pics;
		else level.AddComponent<Batteryscene>().pics = pics;
		lensebg = Panel("lensebg");
		Button("lense_btn", level, "onlensebtn", 7f);
		Button("play", level, "onplay");
		// left and right send the same message, and both start disabled.
		Button("left", level, "picchange", -1f, false);
		Button("right", level, "picchange", 1f, false);
		Button("stop", level, "onstop", 0f, false);
		Button("cleaner_btn", level, "oncleaner", -7f);
		Button("cloth_btn", level, "oncloth", -7f, false);
		Button("picbtnn", level, "onplay1", 0f, false);
		Button("next", level, second ? "play1" : "play", 7f);
		Items(false, true, "hand", "hand1", "pics", "picanim", "spraypart");
		Items(true, true, "collider", "screen_crack", "rubsound", "slide", "spraysound", "TaskP1", "TaskP12", "TaskSound");
		Items(true, false, "lenscollide");
		GameObject.Find("picanim").GetComponent<Animator>().enabled = false;
		Tool("lid", second);
		for (int i = 1; i <= 6; i++)
		{
			// Old batteries start with their collider off and new ones with it on. The tags group
			// each kind.
			Tool("oldbattery" + i, second, true, false).tag = "oldbattery";
			Tool("newbattery" + i, second).tag = "newbattery";
		}
		Tool("lense1", second, true, false);
		Tool("lense2", second);
		Tool("spray", second);
		Tool("spraycollide", second, false);
		Tool("clothcleaning", second);
		foreach (string dirt in new[] { "dirt1", "dirt2" }) Item(dirt, 0f, 0f, false, false).tag = "dirt";
		// Five mist patches, "mist (0)" to "mist (4)". The spray stage completes only when all
		// five are covered.
		for (int i = 0; i <= 4; i++) Item("mist (" + i + ")", 0f, 0f, false, false).tag = "mist";
	}

	static void Flash(bool second)
	{
		GameObject level = new GameObject("Flashscene");
		level.AddComponent<Flashscene>();
		flash1 = Panel("flash1");
		Button("screw_drvr_btn", level, "onscrew", -7f);
		Button("magnifier_btn", level, "onmagnifier", -7f, false);
		Button("next", level, "play", 7f);
		Button("replay", level, "onreplay", 7f);
		Button("rateus", level, "rateus", 7f);
		Items(false, true, "hand", "hand1", "hand2", "hand3", "blue", "green", "red", "bluel", "greenl", "redl");
		Items(true, true, "blue_right", "green_right", "red_right", "flash_base1", "screwsound", "slide", "TaskP1", "TaskP12", "TaskSound",
			"blue_right (1)", "blue_left (1)", "red_left (1)", "red_right (1)", "green_left (1)", "green_right (1)");
		Items(true, false, "lidcollider", "screw_holel", "screw_holel1");
		Tool("screw_driver3", second);
		Tool("screw_driver4", second);
		Tool("lidd", second, true, false);
		Tool("magnifier11", second);
		foreach (string wire in new[] { "bcollide", "gcollide", "rcollide" }) Tool(wire, second);
		// Tool makes every collider a trigger, so these two screws are set back to solid colliders
		// afterwards.
		Tool("screwl", second, false).GetComponent<BoxCollider>().isTrigger = false;
		Tool("screwl1", second, false, false).GetComponent<BoxCollider>().isTrigger = false;
	}
}
