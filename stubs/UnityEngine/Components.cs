// Stand-in for the Unity engine's built-in components and assets (Renderer, LineRenderer,
// Material, Texture, AudioSource, Animation, GUIText, ParticleEmitter, Camera). Art, sound and
// animation are blank: they hold values, record what plays, and a placeholder clip has a length.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }
	public sealed class Texture2D : Texture { }

	public sealed class Shader : Object
	{
		/// <summary>
		/// Always returns a new shader carrying the name, even for a name no shader has; Unity's
		/// Shader.Find returns null then.
		/// </summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		public Material() { color = Color.white; }
		public Material(Shader shader) : this() { }
		public Material(Material source) { name = source.name; color = source.color; mainTexture = source.mainTexture; mainTextureOffset = source.mainTextureOffset; }
		public Color color { get; set; }
		public Texture mainTexture { get; set; }
		public Vector2 mainTextureOffset { get; set; }
	}

	public class Renderer : Component, ICloneState
	{
		Material mat = new Material();
		public bool enabled { get; set; } = true;
		public Material material { get { return mat; } set { mat = value; } }

		/// <summary>Whether the object lies inside the main camera's view.</summary>
		public bool isVisible { get { Camera c = Camera.main; return c != null && enabled && c.Sees(transform.position); } }

		void ICloneState.Cloned() { if (mat != null) mat = new Material(mat); }
	}

	public sealed class LineRenderer : Renderer
	{
		public readonly List<Vector3> points = new List<Vector3>();
		public bool useWorldSpace { get; set; } = true;
		/// <summary>
		/// SetColors and SetWidth ignore their arguments in this stub; Unity applies them to the
		/// drawn line.
		/// </summary>
		public void SetColors(Color start, Color end) { }
		public void SetWidth(float start, float end) { }
		public void SetVertexCount(int count) { while (points.Count < count) points.Add(Vector3.zero); if (points.Count > count) points.RemoveRange(count, points.Count - count); }
		public void SetPosition(int index, Vector3 position) { if (index >= 0 && index < points.Count) points[index] = position; }
	}

	public sealed class AudioClip : Object
	{
		/// <summary>
		/// Every clip lasts one second unless its length is set, so a non-looping source stops
		/// reporting isPlaying one second after Play. Unity's length is the clip's real duration
		/// and cannot be set.
		/// </summary>
		public float length = 1;
	}

	public sealed class AudioSource : Behaviour
	{
		float startedAt;
		bool playing;
		/// <summary>Names of the clips played, newest last.</summary>
		public readonly List<string> played = new List<string>();
		public AudioClip clip { get; set; }
		public bool mute { get; set; }
		public bool loop { get; set; }
		/// <summary>Plays by itself when its object first wakes, as Play On Awake does.</summary>
		public bool playOnAwake { get; set; }
		internal bool awoken;
		public float volume { get; set; } = 1;
		public float pitch { get; set; } = 1;
		public bool isPlaying { get { return playing && (loop || clip != null && Time.time - startedAt < clip.length); } }
		public void Play() { playing = true; startedAt = Time.time; played.Add(clip == null ? "" : clip.name); }
		public void PlayOneShot(AudioClip clip) { played.Add(clip == null ? "" : clip.name); }
		public void Stop() { playing = false; }
	}

	public sealed class AnimationClip : Object
	{
		public float length = 1;
	}

	public sealed class AnimationState
	{
		internal bool playing;
		internal float startedAt, stoppedTime;
		float sp = 1;
		public AnimationClip clip { get; internal set; }
		public int layer { get; set; }
		public WrapMode wrapMode { get; set; }
		public float length { get { return clip.length; } }
		public float speed { get { return sp; } set { float t = time; sp = value; time = t; } }

		public float time
		{
			get { return playing ? (Time.time - startedAt) * sp : stoppedTime; }
			set { stoppedTime = value; startedAt = sp == 0 ? Time.time : Time.time - value / sp; }
		}

		internal AnimationState Copy() { return (AnimationState)MemberwiseClone(); }
	}

	public sealed class Animation : Behaviour, ICloneState
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		/// <summary>The clip started last.</summary>
		public string current;
		public WrapMode wrapMode { get; set; }

		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out AnimationState s))
					states[name] = s = new AnimationState { clip = new AnimationClip { name = name } };
				return s;
			}
		}

		public void AddClip(AnimationClip clip, string newName, int firstFrame, int lastFrame)
		{
			states[newName] = new AnimationState { clip = new AnimationClip { name = newName, length = Math.Max(1, lastFrame - firstFrame) / 30f } };
		}

		/// <summary>Stops the other clips of its layer; a clip that is still playing goes on without rewinding.</summary>
		public bool Play(string animation)
		{
			AnimationState s = this[animation];
			foreach (AnimationState o in states.Values) if (o.layer == s.layer && o != s) o.playing = false;
			if (!IsPlaying(animation)) { s.playing = true; s.time = 0; }
			current = animation;
			return true;
		}

		public void CrossFade(string animation) { Play(animation); }

		public bool IsPlaying(string name)
		{
			if (!states.TryGetValue(name, out AnimationState s) || !s.playing) return false;
			WrapMode w = s.wrapMode != WrapMode.Default ? s.wrapMode : wrapMode;
			return w == WrapMode.Loop || w == WrapMode.PingPong || w == WrapMode.ClampForever || s.time < s.length;
		}

		public void Stop(string name) { if (states.TryGetValue(name, out AnimationState s)) s.playing = false; }

		void ICloneState.Cloned()
		{
			Dictionary<string, AnimationState> copy = new Dictionary<string, AnimationState>();
			foreach (KeyValuePair<string, AnimationState> p in states) copy[p.Key] = p.Value.Copy();
			states = copy;
		}
	}

	public sealed class GUIText : Behaviour
	{
		string shown = "";
		public Material material { get; set; } = new Material();

		/// <summary>The text on screen; the host prints each change.</summary>
		public string text
		{
			get { return shown; }
			set { if (value != shown) { shown = value; Engine.TextShown(gameObject, value); } }
		}
	}

	public struct Particle
	{
		public Vector3 position { get; set; }
		public Color color { get; set; }
		public float energy { get; set; }
		public float size { get; set; }
	}

	public class ParticleEmitter : Component
	{
		public bool emit { get; set; } = true;
		public float minEnergy { get; set; } = 1;
		public float maxEnergy { get; set; } = 1;
		public Particle[] particles { get; set; } = new Particle[0];
		public void ClearParticles() { particles = new Particle[0]; }
	}

	public sealed class EllipsoidParticleEmitter : ParticleEmitter { }

	public sealed class Camera : Behaviour
	{
		public float fieldOfView = 60, nearClipPlane = 0.3f, farClipPlane = 1000;

		/// <summary>The first active camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject g in Engine.Objects)
					if (g.tag == "MainCamera" && g.activeInScene && g.GetComponent<Camera>() is Camera c && c.enabled) return c;
				return null;
			}
		}

		float TanHalf { get { return (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2); } }
		float Aspect { get { return (float)Screen.width / Screen.height; } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			float nx = position.x / Screen.width * 2 - 1, ny = position.y / Screen.height * 2 - 1;
			Vector3 d = new Vector3(nx * TanHalf * Aspect, ny * TanHalf, 1);
			return new Ray(transform.position, transform.rotation * d);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			if (Math.Abs(l.z) < 1e-6f) l.z = 1e-6f;
			float nx = l.x / (l.z * TanHalf * Aspect), ny = l.y / (l.z * TanHalf);
			return new Vector3((nx + 1) / 2 * Screen.width, (ny + 1) / 2 * Screen.height, l.z);
		}

		internal bool Sees(Vector3 world)
		{
			Vector3 s = WorldToScreenPoint(world);
			return s.z > nearClipPlane && s.z < farClipPlane && s.x >= 0 && s.x <= Screen.width && s.y >= 0 && s.y <= Screen.height;
		}
	}
}

namespace UnityEngine
{
	/// <summary>
	/// A download in the background; text is empty until it is done, and stays empty when it fails.
	/// Where the environment variable WWW_ROOT names a folder, http://HOST/PATH is answered from that
	/// folder's HOST/PATH, a stand-in for the game's file server on this machine.
	/// </summary>
	public sealed class WWW
	{
		volatile bool done;
		string body = "";

		public WWW(string url)
		{
			string root = Environment.GetEnvironmentVariable("WWW_ROOT");
			if (!string.IsNullOrEmpty(root))
			{
				Uri u = new Uri(url);
				string file = System.IO.Path.Combine(root, u.Host, u.AbsolutePath.TrimStart('/'));
				if (System.IO.File.Exists(file)) body = System.IO.File.ReadAllText(file);
				done = true;
				return;
			}
			System.Threading.Tasks.Task.Run(async () =>
			{
				try
				{
					using (System.Net.Http.HttpClient c = new System.Net.Http.HttpClient { Timeout = TimeSpan.FromSeconds(5) })
						body = await c.GetStringAsync(url);
				}
				catch (Exception) { }
				done = true;
			});
		}

		public bool isDone { get { return done; } }
		public string text { get { return done ? body : ""; } }
	}
}
