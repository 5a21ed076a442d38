// Replacement for the EZ GUI plug-in's parts that the game calls: state toggle buttons, panel and
// scroll-list managers (a list scrolls by item and by a drag), and the AnimatePosition/AnimateScale/
// PunchScale/FadeMaterial tweens. A tween runs after its delay over its duration, with the named
// easing, on unscaled time (menus move while the game is paused), and ends exactly on its end value.
using System;
using UnityEngine;

public class EZAnimation
{
	public enum ANIM_MODE { To, From, FromTo, By }
	public delegate float Interpolator(float time, float start, float delta, float duration);
	public delegate void CompletionDelegate(EZAnimation anim);

	public static float linear(float time, float start, float delta, float duration) { return start + delta * time / duration; }
	public static float quarticOut(float time, float start, float delta, float duration) { float t = time / duration - 1; return start - delta * (t * t * t * t - 1); }
	public static float circOut(float time, float start, float delta, float duration) { float t = time / duration - 1; return start + delta * (float)Math.Sqrt(1 - t * t); }

	public static float elasticOut(float time, float start, float delta, float duration)
	{
		float t = time / duration;
		if (t <= 0) return start;
		if (t >= 1) return start + delta;
		return start + delta * (1 + (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * 2 * Math.PI / 0.3)));
	}

	public static float spring(float time, float start, float delta, float duration)
	{
		float t = Mathf.Clamp01(time / duration);
		return start + delta * (1 - (float)(Math.Cos(t * Math.PI * 2.5) * Math.Exp(-5 * t)) * (1 - t));
	}

	protected Interpolator interp;
	protected ANIM_MODE mode;
	float duration, delay, elapsed;
	bool begun;
	CompletionDelegate startDel, endDel;

	protected void Run(Interpolator interp, float dur, float delay, CompletionDelegate startDel, CompletionDelegate del)
	{
		this.interp = interp ?? linear;
		duration = dur;
		this.delay = delay;
		this.startDel = startDel;
		endDel = del;
		Engine.Tweens.Add(Tick);
	}

	bool Tick(float dt)
	{
		elapsed += dt;
		if (elapsed < delay || !Alive) return Alive;
		if (!begun) { begun = true; Begin(); if (startDel != null) startDel(this); }
		float t = elapsed - delay;
		if (t >= duration) { Set(1, true); if (endDel != null) endDel(this); return false; }
		Set(t, false);
		return true;
	}

	protected float Ease(float t, float from, float to) { return interp(t, from, to - from, duration); }
	protected virtual bool Alive { get { return true; } }
	protected virtual void Begin() { }
	protected virtual void Set(float t, bool end) { }
}

public abstract class EZVectorAnimation : EZAnimation
{
	protected GameObject sub;
	protected Vector3 from, to;
	protected override bool Alive { get { return sub; } }
	protected abstract Vector3 Value { get; set; }
	protected override void Begin() { if (mode == ANIM_MODE.To) from = Value; }

	protected override void Set(float t, bool end)
	{
		Value = end ? to : new Vector3(Ease(t, from.x, to.x), Ease(t, from.y, to.y), Ease(t, from.z, to.z));
	}
}

public class AnimatePosition : EZVectorAnimation
{
	protected override Vector3 Value { get { return sub.transform.localPosition; } set { sub.transform.localPosition = value; } }

	public static AnimatePosition Do(GameObject sub, ANIM_MODE mode, Vector3 begin, Vector3 dest, Interpolator interp, float dur = 0, float delay = 0, CompletionDelegate startDel = null, CompletionDelegate del = null)
	{
		AnimatePosition a = new AnimatePosition { sub = sub, mode = mode, from = begin, to = dest };
		a.Run(interp, dur, delay, startDel, del);
		return a;
	}
}

public class AnimateScale : EZVectorAnimation
{
	protected override Vector3 Value { get { return sub.transform.localScale; } set { sub.transform.localScale = value; } }

	public static AnimateScale Do(GameObject sub, ANIM_MODE mode, Vector3 begin, Vector3 dest, Interpolator interp, float dur = 0, float delay = 0, CompletionDelegate startDel = null, CompletionDelegate del = null)
	{
		AnimateScale a = new AnimateScale { sub = sub, mode = mode, from = begin, to = dest };
		a.Run(interp, dur, delay, startDel, del);
		return a;
	}
}

/// <summary>Swells the scale by the magnitude and brings it back to the scale it had when the punch was made.</summary>
public class PunchScale : EZVectorAnimation
{
	Vector3 mag;
	protected override Vector3 Value { get { return sub.transform.localScale; } set { sub.transform.localScale = value; } }
	protected override void Begin() { }

	protected override void Set(float t, bool end)
	{
		float k = end ? 0 : (float)Math.Sin(Math.PI * Ease(t, 0, 1));
		Value = from + mag * k;
	}

	public static PunchScale Do(GameObject sub, Vector3 mag, float dur, float delay = 0, CompletionDelegate startDel = null, CompletionDelegate del = null)
	{
		PunchScale a = new PunchScale { sub = sub, mag = mag, from = sub.transform.localScale };
		a.Run(linear, dur, delay, startDel, del);
		return a;
	}
}

public class FadeMaterial : EZAnimation
{
	Material sub;
	Color from, to;
	protected override bool Alive { get { return sub != null; } }
	protected override void Begin() { if (mode == ANIM_MODE.To) from = sub.color; }

	protected override void Set(float t, bool end)
	{
		sub.color = end ? to : new Color(Ease(t, from.r, to.r), Ease(t, from.g, to.g), Ease(t, from.b, to.b), Ease(t, from.a, to.a));
	}

	public static FadeMaterial Do(Material sub, ANIM_MODE mode, Color dest, Interpolator interp, float dur, float delay)
	{
		return Do(sub, mode, dest, dest, interp, dur, delay);
	}

	public static FadeMaterial Do(Material sub, ANIM_MODE mode, Color begin, Color dest, Interpolator interp, float dur, float delay)
	{
		FadeMaterial a = new FadeMaterial { sub = sub, mode = mode, from = begin, to = dest };
		a.Run(interp, dur, delay, null, null);
		return a;
	}
}

/// <summary>A button with named states; the current state is what shows.</summary>
public class UIStateToggleBtn : MonoBehaviour
{
	public string[] states = { "0" };
	public int StateNum;

	public string StateName { get { return states[StateNum]; } }

	/// <summary>Indices past the last state wrap round, so a counter can drive it.</summary>
	public void SetToggleState(int s)
	{
		StateNum = ((s % states.Length) + states.Length) % states.Length;
	}

	/// <summary>An unknown state name is ignored.</summary>
	public void SetToggleState(string stateName)
	{
		int i = Array.IndexOf(states, stateName);
		if (i >= 0) StateNum = i;
	}
}

public class UIPanelManager : MonoBehaviour
{
	public string current;
	public void BringIn(string panelName) { current = panelName; }
}

/// <summary>
/// A horizontal scroll list: its items are the children of its Mover, side by side at itemSpacing.
/// A drag on its viewable area (centred on the list) moves Mover with the pointer, between the first
/// and the last item; on release the list settles on the nearest item.
/// </summary>
public class UIScrollList : MonoBehaviour
{
	public float itemSpacing = 1;
	public Vector2 viewableArea = new Vector2(1, 1);
	Transform mover;
	bool dragging;
	float grabX, grabMover, from, to, elapsed, duration = -1;

	void Start()
	{
		mover = transform.Find("Mover");
		for (int i = 0; i < mover.children.Count; i++) mover.children[i].localPosition = new Vector3(i * itemSpacing, 0, 0);
	}

	float MoverX
	{
		get { return mover.localPosition.x; }
		set { Vector3 p = mover.localPosition; p.x = Mathf.Clamp(value, -(mover.children.Count - 1) * itemSpacing, 0); mover.localPosition = p; }
	}

	/// <summary>Scrolls so that the item is in view, over scrollTime seconds.</summary>
	public void ScrollToItem(int index, float scrollTime)
	{
		from = MoverX;
		to = -Mathf.Clamp(index, 0, mover.children.Count - 1) * itemSpacing;
		elapsed = 0;
		duration = scrollTime;
	}

	/// <summary>Where the pointer meets the list's plane, in the list's own units.</summary>
	bool Pointer(out Vector3 local)
	{
		local = Vector3.zero;
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (!new Plane(transform.rotation * Vector3.forward, transform.position).Raycast(ray, out float d)) return false;
		local = transform.InverseTransformPoint(ray.GetPoint(d));
		return true;
	}

	void Update()
	{
		if (Input.GetMouseButtonDown(0) && Pointer(out Vector3 p) && Mathf.Abs(p.x) <= viewableArea.x / 2 && Mathf.Abs(p.y) <= viewableArea.y / 2)
		{
			dragging = true;
			duration = -1;
			grabX = p.x;
			grabMover = MoverX;
		}
		if (dragging && Pointer(out p)) MoverX = grabMover + p.x - grabX;
		if (dragging && !Input.GetMouseButton(0))
		{
			dragging = false;
			ScrollToItem((int)Math.Round(-MoverX / itemSpacing), 0.3f);
		}
		if (duration < 0) return;
		elapsed += Time.unscaledDeltaTime;
		MoverX = elapsed >= duration ? to : EZAnimation.quarticOut(elapsed, from, to - from, duration);
		if (elapsed >= duration) duration = -1;
	}
}
