// Replacement for the iTween and iTweenPath plug-ins' parts that the game calls. A tween is a
// component on the moving object: after its delay it moves, scales, shakes or punches it over its
// time with its easing (scaled game time), and then sends oncomplete. Paths are Catmull-Rom curves
// through the nodes of the iTweenPath of that name.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutExpo, easeInOutSine }
	/// <summary>
	/// No looptype argument is ever read, so every tween here runs once, while iTween repeats loop
	/// and pingPong tweens.
	/// </summary>
	public enum LoopType { none, loop, pingPong }

	enum Kind { Move, Scale, Shake, Punch }

	Kind kind;
	Hashtable args;
	bool local, begun, stopped;
	Vector3 from, to, amount;
	Vector3[] path;
	float time = 1, delay, elapsed;
	EaseType ease = EaseType.easeOutExpo;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	static float F(Hashtable h, string key, float fallback) { return h.Contains(key) ? Convert.ToSingle(h[key]) : fallback; }

	static iTween Launch(GameObject target, Kind kind, Hashtable args)
	{
		// A new shake or punch replaces the one still running, which first puts the object back.
		if (kind == Kind.Shake || kind == Kind.Punch)
			foreach (Component c in target.Live())
				if (c is iTween old && old.kind == kind && !old.stopped)
				{
					if (old.begun) old.Position = old.from;
					old.stopped = true;
					Destroy(old);
				}
		iTween t = (iTween)target.AddComponent(typeof(iTween));
		t.kind = kind;
		t.args = args;
		t.time = F(args, "time", 1);
		t.delay = F(args, "delay", 0);
		t.local = args.Contains("islocal") && (bool)args["islocal"];
		if (args["easetype"] is EaseType e) t.ease = e;
		else if (args["easetype"] is string s) Enum.TryParse(s, out t.ease);
		if (kind == Kind.Shake || kind == Kind.Punch) t.ease = EaseType.linear;
		t.path = args["path"] as Vector3[];
		// Speed sets the time only for path moves here, while iTween also works out the time from
		// speed for a move to a single point.
		if (args.Contains("speed") && t.path != null) t.time = Length(t.path) / F(args, "speed", 1);
		return t;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Kind.Move, args); }
	public static void ScaleTo(GameObject target, Vector3 scale, float time) { Launch(target, Kind.Scale, Hash("scale", scale, "time", time)); }
	public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, Kind.Shake, args); }
	public static void ShakePosition(GameObject target, Vector3 amount, float time) { Launch(target, Kind.Shake, Hash("amount", amount, "time", time)); }
	public static void PunchPosition(GameObject target, Vector3 amount, float time) { Launch(target, Kind.Punch, Hash("amount", amount, "time", time)); }

	public static void PutOnPath(GameObject target, Vector3[] path, float percent) { target.transform.position = PointOnPath(path, percent); }

	/// <summary>The point at that fraction of a Catmull-Rom curve through the nodes.</summary>
	public static Vector3 PointOnPath(Vector3[] path, float percent)
	{
		if (path.Length == 1) return path[0];
		percent = Mathf.Clamp01(percent);
		int sections = path.Length - 1;
		int i = Math.Min((int)Math.Floor(percent * sections), sections - 1);
		float u = percent * sections - i;
		Vector3 a = path[Math.Max(i - 1, 0)], b = path[i], c = path[i + 1], d = path[Math.Min(i + 2, sections)];
		return 0.5f * ((-1 * a + 3f * b - 3f * c + d) * (u * u * u) + (2f * a - 5f * b + 4f * c - d) * (u * u) + (-1 * a + c) * u + 2f * b);
	}

	static float Length(Vector3[] path)
	{
		float l = 0;
		for (int i = 1; i < path.Length; i++) l += Vector3.Distance(path[i - 1], path[i]);
		return l;
	}

	Vector3 Position
	{
		get { return local ? transform.localPosition : transform.position; }
		set { if (local) transform.localPosition = value; else transform.position = value; }
	}

	void Begin()
	{
		switch (kind)
		{
		case Kind.Move:
			from = Position;
			to = args["position"] is Vector3 p ? p : new Vector3(F(args, "x", from.x), F(args, "y", from.y), F(args, "z", from.z));
			break;
		case Kind.Scale:
			from = transform.localScale;
			to = (Vector3)args["scale"];
			break;
		default:
			from = Position;
			amount = args["amount"] is Vector3 v ? v : new Vector3(F(args, "x", 0), F(args, "y", 0), F(args, "z", 0));
			break;
		}
	}

	float Ease(float t)
	{
		if (ease == EaseType.linear) return t;
		if (ease == EaseType.easeInOutSine) return -0.5f * ((float)Math.Cos(Math.PI * t) - 1);
		return t >= 1 ? 1 : 1 - (float)Math.Pow(2, -10 * t);
	}

	void Update()
	{
		if (stopped) return;
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		if (!begun) { begun = true; Begin(); }
		float t = time <= 0 ? 1 : Mathf.Clamp01((elapsed - delay) / time), e = Ease(t);
		switch (kind)
		{
		case Kind.Move:
			Position = t >= 1 ? (path != null ? path[path.Length - 1] : to) : path != null ? PointOnPath(path, e) : Vector3.Lerp(from, to, e);
			break;
		case Kind.Scale:
			transform.localScale = t >= 1 ? to : Vector3.Lerp(from, to, e);
			break;
		case Kind.Shake:
			Position = t >= 1 ? from : from + Vector3.Scale(amount, new Vector3(UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f))) * (1 - t);
			break;
		case Kind.Punch:
			Position = from + amount * ((float)Math.Sin(t * Math.PI * 2) * (1 - t));
			break;
		}
		if (t < 1) return;
		Destroy(this);
		if (args["oncomplete"] is string done)
		{
			GameObject target = args["oncompletetarget"] as GameObject ?? gameObject;
			if (args.Contains("oncompleteparams")) target.SendMessage(done, args["oncompleteparams"], SendMessageOptions.DontRequireReceiver);
			else target.SendMessage(done, SendMessageOptions.DontRequireReceiver);
		}
	}
}

/// <summary>A named path of nodes, looked up by name.</summary>
public class iTweenPath : MonoBehaviour
{
	public string pathName = "";
	public Vector3[] nodes = new Vector3[0];

	public static Vector3[] GetPath(string requestedName)
	{
		foreach (GameObject g in Engine.Objects)
			foreach (Component c in g.Live())
				if (c is iTweenPath p && p.pathName == requestedName) return (Vector3[])p.nodes.Clone();
		Engine.Error("iTweenPath: no path named " + requestedName);
		return null;
	}
}
