// Stand-in for iTween, the tween library (no registry serves it): MoveTo and ScaleTo with the keys
// the scripts pass, read in any case. A tween is a component on its object and steps on the frame
// clock; it ends exactly on its target, pingPong runs back and forth until replaced, and a new
// tween of the same kind on an object replaces the old one.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutQuad, easeOutElastic }

	public enum LoopType { none, pingPong }

	bool scale, begun;
	Hashtable args;
	Vector3 from, to;
	int frames;
	float time, delay;
	EaseType ease;
	LoopType loop;

	public static Hashtable Hash(params object[] pairs)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < pairs.Length; i += 2) table[pairs[i]] = pairs[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, false); }

	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, true); }

	static void Launch(GameObject target, Hashtable args, bool scale)
	{
		foreach (Component component in target.components.ToArray())
		{
			iTween old = component as iTween;
			if (old != null && old.scale == scale) Player.Remove(old);
		}
		iTween tween = target.AddComponent<iTween>();
		tween.scale = scale;
		tween.args = args;
		tween.time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
		tween.delay = args.ContainsKey("delay") ? Convert.ToSingle(args["delay"]) : 0f;
		tween.ease = args["easetype"] is EaseType ? (EaseType)args["easetype"] : EaseType.linear;
		tween.loop = args["looptype"] is LoopType ? (LoopType)args["looptype"] : LoopType.none;
	}

	Vector3 Current
	{
		get { return scale ? transform.localScale : transform.localPosition; }
		set { if (scale) transform.localScale = value; else transform.localPosition = value; }
	}

	/// <summary>The target: the position given, else each axis given, else where it is.</summary>
	void Begin()
	{
		begun = true;
		from = Current;
		to = args.ContainsKey("position") ? (Vector3)args["position"] : from;
		if (args.ContainsKey("x")) to.x = Convert.ToSingle(args["x"]);
		if (args.ContainsKey("y")) to.y = Convert.ToSingle(args["y"]);
		if (args.ContainsKey("z")) to.z = Convert.ToSingle(args["z"]);
	}

	void LateUpdate()
	{
		frames++;
		float elapsed = frames * Time.deltaTime - delay;
		if (elapsed < 0f) return;
		if (!begun) Begin();
		float t = time <= 0f ? 1f : Math.Min(1f, elapsed / time);
		if (t >= 1f - 0.0001f) t = 1f;
		Current = new Vector3(Ease(from.x, to.x, t), Ease(from.y, to.y, t), Ease(from.z, to.z, t));
		if (t < 1f) return;
		if (loop == LoopType.pingPong)
		{
			Vector3 back = from;
			from = to;
			to = back;
			frames = (int)Math.Round(delay / Time.deltaTime);
			return;
		}
		Player.Remove(this);
		string complete = args["oncomplete"] as string;
		GameObject completeTarget = args["oncompletetarget"] as GameObject ?? gameObject;
		if (!string.IsNullOrEmpty(complete)) completeTarget.SendMessage(complete);
	}

	float Ease(float start, float end, float t)
	{
		float change = end - start;
		if (t >= 1f) return end;
		switch (ease)
		{
			case EaseType.easeOutQuad:
				return start - change * t * (t - 2f);
			case EaseType.easeOutElastic:
				return start + change * (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * (2 * Math.PI) / 0.3) + 1);
			default:
				return start + change * t;
		}
	}
}
