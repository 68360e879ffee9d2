// Replacement of the iTween asset (a tweening library), written from the game's calls, not iTween's
// code: MoveTo, ScaleTo, RotateTo and ColorTo over game time with four easing curves. A tween is a
// component on its target; it ends exactly on its end value, sends "oncomplete" to the target and
// removes itself. A new tween of the same kind replaces the one running on that target; Stop ends
// the target's tween of one kind.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutBack, easeInOutQuad, easeOutQuart }

	string kind;
	Vector3 from, to;
	Color fromColor, toColor;
	float time, elapsed;
	EaseType ease;
	string oncomplete;

	// Names match without case; numbers come as int or float.
	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", target.transform.position, args); }
	public static void MoveTo(GameObject target, Vector3 position, float time) { MoveTo(target, Hash("x", position.x, "y", position.y, "z", position.z, "time", time)); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", target.transform.localScale, args); }
	public static void ScaleTo(GameObject target, Vector3 scale, float time) { ScaleTo(target, Hash("x", scale.x, "y", scale.y, "z", scale.z, "time", time)); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", target.transform.eulerAngles, args); }

	public static void ColorTo(GameObject target, Color color, float time)
	{
		var tween = Launch(target, "color", Vector3.zero, Hash("time", time));
		tween.fromColor = target.GetComponent<Renderer>().material.color;
		tween.toColor = color;
	}

	public static void Stop(GameObject target, string type)
	{
		foreach (var tween in target.components.OfType<iTween>().Where(t => t.kind == type)) Destroy(tween);
	}

	static iTween Launch(GameObject target, string kind, Vector3 from, Hashtable args)
	{
		foreach (var old in target.components.OfType<iTween>().Where(t => t.kind == kind)) Destroy(old);
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.from = from;
		tween.to = new Vector3(Read(args, "x", from.x), Read(args, "y", from.y), Read(args, "z", from.z));
		if (kind == "rotate")
			for (int i = 0; i < 3; i++) tween.to = Set(tween.to, i, Get(from, i) + ((Get(tween.to, i) - Get(from, i)) % 360 + 540) % 360 - 180);
		tween.time = Read(args, "time", 1);
		tween.ease = args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
		tween.oncomplete = args["oncomplete"] as string;
		return tween;
	}

	static float Read(Hashtable args, string name, float otherwise) { return args.ContainsKey(name) ? Convert.ToSingle(args[name]) : otherwise; }
	static float Get(Vector3 v, int i) { return i == 0 ? v.x : i == 1 ? v.y : v.z; }
	static Vector3 Set(Vector3 v, int i, float value) { if (i == 0) v.x = value; else if (i == 1) v.y = value; else v.z = value; return v; }

	float Ease(float t)
	{
		switch (ease)
		{
		case EaseType.easeOutBack:
			const float s = 1.70158f;
			t -= 1;
			return t * t * ((s + 1) * t + s) + 1;
		case EaseType.easeInOutQuad:
			return t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t);
		case EaseType.easeOutQuart:
			t -= 1;
			return 1 - t * t * t * t;
		default:
			return t;
		}
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float p = time <= 0 ? 1 : Mathf.Min(1, elapsed / time);
		float e = p >= 1 ? 1 : Ease(p);
		var value = from + (to - from) * e;
		switch (kind)
		{
		case "move": transform.position = value; break;
		case "scale": transform.localScale = value; break;
		case "rotate": transform.eulerAngles = value; break;
		case "color":
			gameObject.GetComponent<Renderer>().material.color = new Color(fromColor.r + (toColor.r - fromColor.r) * e,
				fromColor.g + (toColor.g - fromColor.g) * e, fromColor.b + (toColor.b - fromColor.b) * e, fromColor.a + (toColor.a - fromColor.a) * e);
			break;
		}
		if (p < 1) return;
		Destroy(this);
		if (oncomplete != null) Engine.Send(gameObject, oncomplete, null);
	}
}
