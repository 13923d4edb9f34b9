// Stand-in for iTween (not iTween), written from the scripts' calls: a component that moves or
// rotates its object frame by frame, then removes itself (pingPong goes there and back forever).
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum LoopType { none, pingPong }

	Hashtable args;
	bool rotate, relative, begun;
	Vector3 from, to;
	float delay, duration, elapsed;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	/// <summary>Moves to the world x, y and z given; the others stay.</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, args, false, false);
	}

	public static void MoveBy(GameObject target, Hashtable args)
	{
		Launch(target, args, false, true);
	}

	/// <summary>Rotates by the x, y and z given, in whole turns (times 360 degrees).</summary>
	public static void RotateBy(GameObject target, Hashtable args)
	{
		Launch(target, args, true, true);
	}

	static void Launch(GameObject target, Hashtable args, bool rotate, bool relative)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.rotate = rotate;
		tween.relative = relative;
		tween.delay = Number("delay", args, 0);
	}

	static float Number(string key, Hashtable args, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	void Begin()
	{
		begun = true;
		from = rotate ? transform.rotation.eulerAngles : transform.position;
		float turn = rotate ? 360 : 1;
		Vector3 start = relative ? from : new Vector3(0, 0, 0);
		to = new Vector3(Number("x", args, relative ? 0 : from.x) * turn + start.x,
			Number("y", args, relative ? 0 : from.y) * turn + start.y,
			Number("z", args, relative ? 0 : from.z) * turn + start.z);
		duration = args.ContainsKey("time") ? Number("time", args, 1)
			: args.ContainsKey("speed") ? (to - from).magnitude / Number("speed", args, 1) : 1;
	}

	void Update()
	{
		if ((delay -= Time.deltaTime) > 0)
			return;
		if (!begun)
			Begin();
		elapsed += Time.deltaTime;
		float t = duration > 0 ? Math.Min(elapsed / duration, 1) : 1;
		Vector3 at = from + (to - from) * Ease(t);
		if (rotate)
			transform.rotation = Quaternion.Euler(at.x, at.y, at.z);
		else
			transform.position = at;
		if (t < 1)
			return;
		if (Convert.ToString(args["loopType"]) == "pingPong") {
			to = from;
			from = at;
			elapsed = 0;
		} else {
			Destroy(this);
		}
	}

	float Ease(float t)
	{
		switch (Convert.ToString(args["easeType"])) {
		case "easeOutQuad":
			return t * (2 - t);
		case "easeInOutQuad":
			return t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t);
		case "easeInOutExpo":
			return t <= 0 || t >= 1 ? t : t < 0.5f ? (float)Math.Pow(2, 20 * t - 10) / 2 : 1 - (float)Math.Pow(2, 10 - 20 * t) / 2;
		default:
			return t;
		}
	}
}
