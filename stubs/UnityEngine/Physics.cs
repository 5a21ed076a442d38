// Stand-in for the Unity engine's physics (Rigidbody, colliders, Collision, Physics): bodies
// integrate velocity and gravity each fixed step; colliders overlap-test as boxes or spheres and
// raise OnCollisionEnter/OnCollisionStay or OnTriggerEnter; a body that hits a static collider is
// pushed out of it. A mouse press raises OnMouseDown on the first collider under the pointer.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
		FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
		FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public float mass = 1, drag;
		public bool isKinematic { get; set; }
		public bool useGravity { get; set; } = true;
		public RigidbodyConstraints constraints { get; set; }

		public void AddForce(Vector3 force) { velocity = velocity + force * (Engine.FixedStep / mass); }
		public void AddRelativeForce(float x, float y, float z) { AddForce(transform.TransformDirection(new Vector3(x, y, z))); }
		public void AddRelativeTorque(float x, float y, float z) { angularVelocity = angularVelocity + transform.TransformDirection(new Vector3(x, y, z)) * (Engine.FixedStep / mass); }

		internal void Integrate(float dt)
		{
			if (isKinematic) return;
			if (useGravity) velocity = velocity + Physics.gravity * dt;
			velocity = velocity * Math.Max(0, 1 - drag * dt);
			RigidbodyConstraints c = constraints;
			if ((c & RigidbodyConstraints.FreezePositionX) != 0) velocity.x = 0;
			if ((c & RigidbodyConstraints.FreezePositionY) != 0) velocity.y = 0;
			if ((c & RigidbodyConstraints.FreezePositionZ) != 0) velocity.z = 0;
			transform.position = transform.position + velocity * dt;
			// Any one rotation-freeze flag stops all spin here, while Unity freezes only the axes
			// whose flags are set.
			if ((c & RigidbodyConstraints.FreezeRotation) == 0 && angularVelocity.magnitude > 0)
				transform.rotation = Quaternion.AngleAxis(angularVelocity.magnitude * dt * Mathf.Rad2Deg, angularVelocity) * transform.rotation;
		}
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		public Vector3 center;

		/// <summary>World bounds as a box (centre, half size).</summary>
		internal virtual void Bounds(out Vector3 c, out Vector3 half)
		{
			c = transform.TransformPoint(center);
			half = Abs(transform.lossyScale) * 0.5f;
		}

		internal virtual bool IsSphere { get { return false; } }
		/// <summary>An upright capsule: round seen from above.</summary>
		internal virtual bool IsUpright { get { return false; } }

		internal static Vector3 Abs(Vector3 v) { return new Vector3(Math.Abs(v.x), Math.Abs(v.y), Math.Abs(v.z)); }

		internal Rigidbody Body
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent) { Rigidbody r = t.gameObject.GetComponent<Rigidbody>(); if (r) return r; }
				return null;
			}
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;

		internal override void Bounds(out Vector3 c, out Vector3 half)
		{
			c = transform.TransformPoint(center);
			Vector3 h = Abs(Vector3.Scale(size, transform.lossyScale)) * 0.5f;
			Quaternion q = transform.rotation;
			Vector3 ax = Abs(q * new Vector3(h.x, 0, 0)), ay = Abs(q * new Vector3(0, h.y, 0)), az = Abs(q * new Vector3(0, 0, h.z));
			// A rotated box is widened to the axis-aligned box around it, so it touches over a
			// larger area than in Unity, where box colliders keep their rotation.
			half = ax + ay + az;
		}
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;

		internal override bool IsSphere { get { return true; } }

		internal override void Bounds(out Vector3 c, out Vector3 half)
		{
			c = transform.TransformPoint(center);
			Vector3 s = Abs(transform.lossyScale);
			float r = radius * Math.Max(s.x, Math.Max(s.y, s.z));
			half = new Vector3(r, r, r);
		}
	}

	public class CapsuleCollider : Collider
	{
		public float radius = 0.5f, height = 2;

		internal override bool IsUpright { get { return true; } }
		internal float Radius { get { Vector3 s = Abs(transform.lossyScale); return radius * Math.Max(s.x, s.z); } }

		internal override void Bounds(out Vector3 c, out Vector3 half)
		{
			c = transform.TransformPoint(center);
			Vector3 s = Abs(transform.lossyScale);
			float r = radius * Math.Max(s.x, s.z);
			// Every capsule counts as upright on Y with flat ends, and against other shapes as a
			// box, while Unity capsules can lie along any axis and have rounded ends.
			half = new Vector3(r, Math.Max(r, height * s.y / 2), r);
		}
	}

	public class CharacterController : CapsuleCollider { }

	public struct ContactPoint
	{
		public Vector3 point { get; internal set; }
		public Vector3 normal { get; internal set; }
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
		public Collider collider { get; internal set; }
		public ContactPoint[] contacts { get; internal set; }
	}

	public static class Physics
	{
		public static Vector3 gravity { get; set; } = new Vector3(0, -9.81f, 0);
		static HashSet<(Collider, Collider, bool)> touching = new HashSet<(Collider, Collider, bool)>();

		internal static void Clear() { touching.Clear(); }

		static List<Collider> Colliders()
		{
			List<Collider> all = new List<Collider>();
			foreach (GameObject g in Engine.Objects)
				if (g.activeInScene)
					foreach (Component c in g.components) if (c is Collider col && !col.destroyed && col.enabled) all.Add(col);
			return all;
		}

		internal static void Step(float dt)
		{
			foreach (GameObject g in Engine.Objects.ToArray())
				if (g.activeInScene && g.GetComponent<Rigidbody>() is Rigidbody r && r) r.Integrate(dt);
			List<Collider> all = Colliders();
			Rigidbody[] bodies = all.ConvertAll(c => c.Body).ToArray();
			HashSet<(Collider, Collider, bool)> now = new HashSet<(Collider, Collider, bool)>();
			List<Action> events = new List<Action>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					Rigidbody ra = bodies[i], rb = bodies[j];
					bool moverA = ra || a is CharacterController, moverB = rb || b is CharacterController;
					if (!moverA && !moverB || ra && ra == rb) continue;
					if (!Overlap(a, b, out Vector3 normal, out float depth)) continue;
					// A contact that turns from solid to trigger (or back) is new, as Unity re-adds a collider whose isTrigger changes.
					bool trigger = a.isTrigger || b.isTrigger;
					var key = (a, b, trigger);
					now.Add(key);
					bool isNew = !touching.Contains(key);
					if (trigger)
					{
						// Only OnTriggerEnter is raised; unlike Unity, no OnTriggerStay,
						// OnTriggerExit or OnCollisionExit is ever sent.
						if (isNew) events.Add(() => { Send(a, "OnTriggerEnter", b); Send(b, "OnTriggerEnter", a); });
						continue;
					}
					if (ra && !ra.isKinematic && !moverB) PushOut(ra, normal, depth);
					if (rb && !rb.isKinematic && !moverA) PushOut(rb, -normal, depth);
					string msg = isNew ? "OnCollisionEnter" : "OnCollisionStay";
					events.Add(() => { Send(a, msg, Hit(b, normal)); Send(b, msg, Hit(a, -normal)); });
				}
			touching = now;
			foreach (Action e in events) e();
		}

		static Collision Hit(Collider other, Vector3 normal)
		{
			// The contact point is the other object's position, not the place where the colliders
			// meet as in Unity.
			return new Collision { gameObject = other.gameObject, collider = other, contacts = new[] { new ContactPoint { point = other.transform.position, normal = normal } } };
		}

		static void Send(Collider c, string message, object arg)
		{
			if (!c) return;
			Engine.Raise(c.gameObject, message, arg);
			Rigidbody r = c.Body;
			if (r && r.gameObject != c.gameObject) Engine.Raise(r.gameObject, message, arg);
		}

		static void PushOut(Rigidbody r, Vector3 normal, float depth)
		{
			r.transform.position = r.transform.position + normal * depth;
			float into = Vector3.Dot(r.velocity, normal);
			if (into < 0) r.velocity = r.velocity - normal * into;
		}

		/// <summary>Overlap of two colliders; the normal points from b towards a.</summary>
		internal static bool Overlap(Collider a, Collider b, out Vector3 normal, out float depth)
		{
			a.Bounds(out Vector3 ca, out Vector3 ha);
			b.Bounds(out Vector3 cb, out Vector3 hb);
			normal = Vector3.up; depth = 0;
			if (a.IsUpright && b.IsUpright)
			{
				Vector3 d = ca - cb;
				d.y = 0;
				float r = ((CapsuleCollider)a).Radius + ((CapsuleCollider)b).Radius;
				if (d.magnitude >= r || Math.Abs(ca.y - cb.y) >= ha.y + hb.y) return false;
				depth = r - d.magnitude;
				if (d.magnitude > 1e-5f) normal = d.normalized;
				return true;
			}
			if (a.IsSphere && b.IsSphere)
			{
				Vector3 d = ca - cb;
				depth = ha.x + hb.x - d.magnitude;
				if (d.magnitude > 1e-5f) normal = d.normalized;
				return depth > 0;
			}
			if (a.IsSphere || b.IsSphere)
			{
				Vector3 sc = a.IsSphere ? ca : cb, bc = a.IsSphere ? cb : ca, bh = a.IsSphere ? hb : ha;
				float r = a.IsSphere ? ha.x : hb.x;
				Vector3 near = new Vector3(Mathf.Clamp(sc.x, bc.x - bh.x, bc.x + bh.x), Mathf.Clamp(sc.y, bc.y - bh.y, bc.y + bh.y), Mathf.Clamp(sc.z, bc.z - bh.z, bc.z + bh.z));
				Vector3 d = sc - near;
				if (d.magnitude > r) return false;
				depth = r - d.magnitude;
				Vector3 n = d.magnitude > 1e-5f ? d.normalized : (sc - bc).normalized;
				normal = a.IsSphere ? n : -n;
				return true;
			}
			Vector3 diff = ca - cb;
			float ox = ha.x + hb.x - Math.Abs(diff.x), oy = ha.y + hb.y - Math.Abs(diff.y), oz = ha.z + hb.z - Math.Abs(diff.z);
			if (ox <= 0 || oy <= 0 || oz <= 0) return false;
			if (oy <= ox && oy <= oz) { depth = oy; normal = new Vector3(0, diff.y < 0 ? -1 : 1, 0); }
			else if (ox <= oz) { depth = ox; normal = new Vector3(diff.x < 0 ? -1 : 1, 0, 0); }
			else { depth = oz; normal = new Vector3(0, 0, diff.z < 0 ? -1 : 1); }
			return true;
		}

		/// <summary>Casts a ray against the bounds of every collider; the nearest hit wins.</summary>
		internal static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = default(RaycastHit);
			float best = float.MaxValue;
			foreach (Collider c in Colliders())
			{
				c.Bounds(out Vector3 cc, out Vector3 h);
				if (!RayBox(ray, cc, h, out float t) || t >= best) continue;
				best = t;
				hit = new RaycastHit { collider = c, distance = t, point = ray.GetPoint(t) };
			}
			return hit.collider != null;
		}

		static bool RayBox(Ray ray, Vector3 c, Vector3 h, out float t)
		{
			float tmin = 0, tmax = float.MaxValue;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { c.x - h.x, c.y - h.y, c.z - h.z }, hi = { c.x + h.x, c.y + h.y, c.z + h.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-8f) { if (o[i] < lo[i] || o[i] > hi[i]) { t = 0; return false; } continue; }
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				tmin = Math.Max(tmin, Math.Min(t1, t2));
				tmax = Math.Min(tmax, Math.Max(t1, t2));
			}
			// A ray whose origin is inside the bounds hits at distance 0 here, while Unity's
			// Physics.Raycast does not report a collider the ray starts inside.
			t = tmin;
			return tmax >= tmin;
		}

		internal static void MouseDown()
		{
			Camera cam = Camera.main;
			if (cam != null && Raycast(cam.ScreenPointToRay(Input.mousePosition), out RaycastHit hit))
				Engine.Raise(hit.collider.gameObject, "OnMouseDown", null);
		}
	}
}
