// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform): objects with names, tags, active flags, components and a
// transform hierarchy; the engine loop that drives them is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum Space { World, Self }

	public class Object
	{
		internal bool destroyed;
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object exists) { return !ReferenceEquals(exists, null) && !exists.destroyed; }

		public static bool operator ==(Object x, Object y)
		{
			bool xNull = !x, yNull = !y;
			if (xNull || yNull) return xNull && yNull;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y) { return !(x == y); }

		public override bool Equals(object other) { return other is Object o ? this == o : other == null && !this; }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		public override string ToString() { return name; }

		public static void Destroy(Object obj) { Engine.Destroy(obj, 0); }
		public static void Destroy(Object obj, float t) { Engine.Destroy(obj, t); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Engine.Instantiate(original, position, rotation); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool selfActive = true, prefab;
		readonly Transform tf;

		/// <summary>
		/// Any string is accepted here. Unity reports an error when a tag is set that is not
		/// defined in the project's tag list.
		/// </summary>
		public string tag { get; set; }
		public int layer { get; set; }

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			tag = "Untagged";
			tf = new Transform();
			tf.go = this;
			components.Add(tf);
			Engine.Register(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return tf; } }

		/// <summary>The object's own active flag: as in Unity 3, a parent's flag does not switch its children.</summary>
		public bool active
		{
			get { return selfActive; }
			set { if (selfActive == value) return; selfActive = value; Engine.ActiveChanged(this); }
		}

		/// <summary>Its own flag is on, and it is in the scene: not destroyed, not part of a prefab template.</summary>
		public bool activeInScene
		{
			get { return selfActive && !destroyed && !InPrefab; }
		}

		bool InPrefab { get { return prefab || tf.parent != null && tf.parent.gameObject.InPrefab; } }

		public void SetActiveRecursively(bool state)
		{
			SetAll(this, state);
			Engine.ActiveChanged(this);
		}

		static void SetAll(GameObject g, bool state)
		{
			g.selfActive = state;
			foreach (Transform c in g.tf.children) SetAll(c.gameObject, state);
		}

		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public Component AddComponent(Type componentType) { return Engine.AddComponent(this, componentType); }

		public Component AddComponent(string className)
		{
			Type t = Engine.FindType(className);
			if (t == null) { Engine.Error("AddComponent: no script or component named '" + className + "'"); return null; }
			return AddComponent(t);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponent(string type)
		{
			foreach (Component c in components)
				if (!c.destroyed)
					for (Type t = c.GetType(); t != null; t = t.BaseType) if (t.Name == type) return c;
			return null;
		}

		internal IEnumerable<Component> Live()
		{
			foreach (Component c in components.ToArray()) if (!c.destroyed) yield return c;
		}

		public void SendMessage(string methodName) { Engine.SendMessage(this, methodName, null, false, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { Engine.SendMessage(this, methodName, value, true, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { Engine.SendMessage(this, methodName, value, true, options); }
		public void SendMessage(string methodName, SendMessageOptions options) { Engine.SendMessage(this, methodName, null, false, options); }

		/// <summary>
		/// Only a whole-name match counts in this stub. Unity also treats a name containing '/' as
		/// a path through the hierarchy. Here such a name matches only an object whose own name
		/// contains that '/'.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject g in Engine.Objects) if (g.name == name && g.activeInScene) return g;
			return null;
		}

		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws a
		/// UnityException.
		/// </summary>
		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject g in Engine.Objects) if (g.tag == tag && g.activeInScene) return g;
			return null;
		}

		/// <summary>
		/// A tag that is not defined gives an empty array here, while Unity throws a
		/// UnityException.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.Objects.FindAll(g => g.tag == tag && g.activeInScene).ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }

		public Animation animation { get { return go.animation; } }
		public AudioSource audio { get { return go.audio; } }
		public Collider collider { get { return go.collider; } }
		public Renderer renderer { get { return go.renderer; } }
		public Rigidbody rigidbody { get { return go.rigidbody; } }
		public GUIText guiText { get { return go.guiText; } }
		public ParticleEmitter particleEmitter { get { return go.GetComponent<ParticleEmitter>(); } }

		public Component GetComponent(Type type) { return go.GetComponent(type); }
		public Component GetComponent(string type) { return go.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }

		public void SendMessage(string methodName) { go.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { go.SendMessage(methodName, value); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { go.SendMessage(methodName, value, options); }
		public void SendMessage(string methodName, SendMessageOptions options) { go.SendMessage(methodName, options); }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain auto-property in this stub, so changing it calls no OnEnable or OnDisable. Unity
		/// calls those on a MonoBehaviour when enabled is switched.
		/// </summary>
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }

		/// <summary>Starts the method of that name as a coroutine that StopCoroutine(name) can stop.</summary>
		public Coroutine StartCoroutine(string methodName)
		{
			Coroutine c = StartCoroutine((IEnumerator)Engine.FindMethods(GetType(), methodName)[0].Invoke(this, null));
			if (c != null) c.name = methodName;
			return c;
		}

		public void StopCoroutine(string methodName) { Engine.StopCoroutines(this, methodName); }
		public static void print(object message) { Engine.Log(message == null ? "Null" : message.ToString()); }
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTf;
		Vector3 lp = Vector3.zero, ls = Vector3.one;
		Quaternion lr = Quaternion.identity;

		public Vector3 localPosition { get { return lp; } set { lp = value; } }
		public Quaternion localRotation { get { return lr; } set { lr = value; } }
		public Vector3 localScale { get { return ls; } set { ls = value; } }
		public Vector3 localEulerAngles { get { return lr.eulerAngles; } set { lr = Quaternion.Euler(value); } }

		/// <summary>Setting the parent keeps the world position and rotation, as in Unity.</summary>
		public Transform parent
		{
			get { return parentTf; }
			set
			{
				Vector3 p = position; Quaternion r = rotation;
				SetParent(value);
				position = p; rotation = r;
			}
		}

		internal void SetParent(Transform p)
		{
			if (parentTf != null) parentTf.children.Remove(this);
			parentTf = p;
			if (p != null) p.children.Add(this);
		}

		public Vector3 lossyScale { get { return parentTf == null ? ls : Vector3.Scale(parentTf.lossyScale, ls); } }

		public Vector3 position
		{
			get { return parentTf == null ? lp : parentTf.TransformPoint(lp); }
			set { lp = parentTf == null ? value : parentTf.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentTf == null ? lr : parentTf.rotation * lr; }
			set { lr = parentTf == null ? value : Quaternion.Inverse(parentTf.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 s = lossyScale, q = Quaternion.Inverse(rotation) * (p - position);
			return new Vector3(s.x == 0 ? 0 : q.x / s.x, s.y == 0 ? 0 : q.y / s.y, s.z == 0 ? 0 : q.z / s.z);
		}

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
		public Vector3 TransformDirection(float x, float y, float z) { return TransformDirection(new Vector3(x, y, z)); }
		public Vector3 InverseTransformDirection(Vector3 direction) { return Quaternion.Inverse(rotation) * direction; }

		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				Transform next = null;
				foreach (Transform c in t.children) if (c.gameObject.name == part && !c.destroyed) { next = c; break; }
				if (next == null) return null;
				t = next;
			}
			return t;
		}

		public void LookAt(Transform target) { LookAt(target.position); }

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			if (d.magnitude > 1e-5f) rotation = Quaternion.LookRotation(d, Vector3.up);
		}

		public void Rotate(Vector3 eulerAngles) { Rotate(eulerAngles, Space.Self); }

		public void Rotate(Vector3 eulerAngles, Space relativeTo)
		{
			if (relativeTo == Space.Self) lr = lr * Quaternion.Euler(eulerAngles);
			else rotation = Quaternion.Euler(eulerAngles) * rotation;
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public void Translate(float x, float y, float z) { Translate(x, y, z, Space.Self); }

		public void Translate(float x, float y, float z, Space relativeTo)
		{
			Vector3 v = new Vector3(x, y, z);
			position = position + (relativeTo == Space.Self ? TransformDirection(v) : v);
		}
	}
}
