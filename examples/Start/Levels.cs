using UnityEngine;

/// <summary>
/// The host's part of the first levels: what each level's scene would hold, as blank placeholders,
/// with the scripts attached, the buttons wired to their handlers and the inspector fields set.
/// </summary>
public static class Levels
{
	public static void Build(int level)
	{
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		if (level == 0) Menu();
		if (level == 1) Choice();
		if (level == 2) Loading();
		if (level == 3 || level == 6) Device(level == 6);
	}

	/// <summary>A placeholder at a local position, its sprite and collider on or off.</summary>
	public static GameObject Item(string name, float x = 0f, float y = 0f, bool sprite = true, bool collider = true)
	{
		GameObject item = Player.Make(name);
		item.transform.localPosition = new Vector3(x, y, 0f);
		item.GetComponent<SpriteRenderer>().enabled = sprite;
		item.GetComponent<BoxCollider>().enabled = collider;
		return item;
	}

	/// <summary>A 2D Toolkit button that sends message to target's scripts when tapped.</summary>
	public static GameObject Button(string name, GameObject target, string message, float x = 0f, bool live = true)
	{
		GameObject button = Item(name, x);
		tk2dButton tk2d = button.AddComponent<tk2dButton>();
		tk2d.targetObject = target;
		tk2d.messageName = message;
		tk2d.enabled = live;
		return button;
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

	/// <summary>The device level as far as Cleaningslim's Start and Update and the brush reach: the
	/// second device's dust collider carries ColliderScript1.</summary>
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
	}
}
