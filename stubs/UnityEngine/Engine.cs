// Stand-in for the Unity engine: its player loop. The host registers scenes by name and drives
// frames and taps; the engine wakes, starts and updates the scripts, moves rigidbodies and
// animations, sends trigger messages and runs coroutines, Invoke and delayed Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 0.02f;
		/// <summary>Scene builders by name, for Load and Application.LoadLevel.</summary>
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static bool building;
		internal static string pendingLevel;
		static double time;
		static readonly List<(MonoBehaviour owner, IEnumerator body, double until)> routines = new List<(MonoBehaviour, IEnumerator, double)>();
		static readonly List<(Object owner, double at, Action act)> timers = new List<(Object, double, Action)>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		public static string Scene { get; private set; }

		/// <summary>Drops the running scene, builds the one registered under the name and wakes it.</summary>
		public static void Load(string name)
		{
			foreach (GameObject o in objects.ToArray())
				Destroy(o, 0f);
			objects.Clear();
			routines.Clear();
			timers.Clear();
			touching.Clear();
			Scene = name;
			building = true;
			Scenes[name]();
			building = false;
			foreach (GameObject o in objects.ToArray())
				if (o.activeInHierarchy)
					Wake(o);
		}

		/// <summary>Host side: marks an object as a prefab, kept outside the running scene.</summary>
		public static GameObject Prefab(GameObject o)
		{
			o.prefab = true;
			return o;
		}

		public static void Tap(Vector3 point)
		{
			Input.mousePosition = Camera.main.WorldToScreenPoint(point);
			Input.tapped = true;
			Frame();
		}

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / FrameTime); i++)
				Frame();
		}

		static bool Ready(Behaviour b) => !b.destroyed && b.awoken && b.enabled && b.gameObject.activeInHierarchy;

		public static void Frame()
		{
			float deltaTime = Time.deltaTime;
			time += deltaTime;
			MonoBehaviour[] scripts = objects.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>().ToArray()).ToArray();
			foreach (MonoBehaviour s in scripts)
				if (Ready(s) && !s.started)
				{
					s.started = true;
					s.Send("Start");
				}
			if (deltaTime > 0f)
			{
				foreach (MonoBehaviour s in scripts)
					if (Ready(s))
						s.Send("FixedUpdate");
				// Bodies move by velocity alone, with no gravity, forces or collision response,
				// unlike Unity's Rigidbody2D, whose default gravity scale is 1.
				foreach (Rigidbody2D body in objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null).ToArray())
					body.transform.position += (Vector3)(body.velocity * deltaTime);
				Triggers();
			}
			foreach (MonoBehaviour s in scripts)
				if (Ready(s) && s.started)
					s.Send("Update");
			foreach (var r in routines.ToArray())
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy)
					routines.Remove(r);
				else if (time + 1e-4 >= r.until)
				{
					routines.Remove(r);
					Step(r.owner, r.body);
				}
			foreach (var t in timers.Where(t => time + 1e-4 >= t.at).ToArray())
			{
				timers.Remove(t);
				if (!t.owner.destroyed)
					t.act();
			}
			foreach (Animation a in objects.ToArray().Select(o => o.GetComponent<Animation>()).Where(a => a != null && Ready(a)))
				a.Step(deltaTime);
			Input.tapped = false;
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				Load(level);
			}
		}

		internal static Collider2D[] Colliders() =>
			objects.Select(o => o.GetComponent<Collider2D>()).Where(c => c != null && c.Live).ToArray();

		/// <summary>Sends OnTriggerEnter2D to both objects of each pair of colliders that has begun to overlap.</summary>
		static void Triggers()
		{
			// Only Enter is ever sent, and any two live, overlapping colliders qualify, unlike
			// Unity, which also sends Stay and Exit and needs a Rigidbody2D on one of the pair.
			Collider2D[] colliders = Colliders();
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < colliders.Length; i++)
				for (int j = i + 1; j < colliders.Length; j++)
				{
					Collider2D a = colliders[i], b = colliders[j];
					if (!a.Live || !b.Live || !a.Overlaps(b))
						continue;
					now.Add((a, b));
					if (touching.Contains((a, b)))
						continue;
					foreach (MonoBehaviour s in a.gameObject.components.OfType<MonoBehaviour>().ToArray())
						if (s.awoken && !s.destroyed && !b.destroyed)
							s.Send("OnTriggerEnter2D", b);
					foreach (MonoBehaviour s in b.gameObject.components.OfType<MonoBehaviour>().ToArray())
						if (s.awoken && !s.destroyed && !a.destroyed)
							s.Send("OnTriggerEnter2D", a);
				}
			touching = now;
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body) => Step(owner, body);

		static void Step(MonoBehaviour owner, IEnumerator body)
		{
			bool more;
			try
			{
				more = body.MoveNext();
			}
			catch (Exception e)
			{
				Debug.LogError(e);
				return;
			}
			// Only WaitForSeconds delays a routine. Any other yielded value, a nested coroutine
			// included, resumes on the next frame, unlike Unity, which waits for a yielded
			// coroutine to finish.
			if (more)
				routines.Add((owner, body, body.Current is WaitForSeconds w ? time + w.seconds : double.NegativeInfinity));
		}

		internal static void After(Object owner, float seconds, Action act) => timers.Add((owner, time + seconds, act));

		internal static void Destroy(Object target, float seconds)
		{
			if (target is null || target.destroyed)
				return;
			if (seconds > 0f)
			{
				After(target, seconds, () => Destroy(target, 0f));
				return;
			}
			// A zero delay destroys at once, children first, unlike Unity, which defers
			// destruction to the end of the frame.
			if (target is GameObject o)
			{
				foreach (Transform child in o.transform.children.ToArray())
					Destroy(child.gameObject, 0f);
				o.transform.parent = null;
				foreach (Component c in o.components)
					c.destroyed = true;
				o.destroyed = true;
				objects.Remove(o);
			}
			else if (target is Component c)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		internal static void Wake(GameObject o)
		{
			foreach (Behaviour b in o.components.OfType<Behaviour>().ToArray())
				if (!b.awoken)
				{
					b.awoken = true;
					(b as MonoBehaviour)?.Send("Awake");
				}
		}

		internal static void WakeTree(GameObject o)
		{
			if (!o.activeInHierarchy)
				return;
			Wake(o);
			foreach (Transform child in o.transform.children.ToArray())
				WakeTree(child.gameObject);
		}

		/// <summary>Copies the object with its children and components; references inside the copied tree point into the copy.</summary>
		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject copy = Clone(source, null, map);
			foreach (MonoBehaviour script in map.Values.OfType<MonoBehaviour>())
				for (Type t = script.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object value = f.GetValue(script);
						if (value is Object o && map.TryGetValue(o, out Object mapped))
							f.SetValue(script, mapped);
						else if (value is Object[] array)
						{
							var copied = (Object[])array.Clone();
							for (int i = 0; i < copied.Length; i++)
								if (copied[i] is not null && map.TryGetValue(copied[i], out Object element))
									copied[i] = element;
							f.SetValue(script, copied);
						}
					}
			if (position != null)
				copy.transform.position = position.Value;
			if (rotation != null)
				copy.transform.rotation = rotation.Value;
			if (!building)
				WakeTree(copy);
			return map[original];
		}

		static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name) { tag = source.tag, activeSelf = source.activeSelf };
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.rotation = source.transform.rotation;
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (Component c in source.components.Where(c => c is not Transform))
			{
				var k = (Component)c.Copy();
				k.gameObject = copy;
				if (k is Behaviour b)
					b.awoken = b.started = false;
				(k as Animation)?.Reset();
				copy.components.Add(k);
				map[c] = k;
			}
			foreach (Transform child in source.transform.children.ToArray())
				Clone(child.gameObject, copy.transform, map);
			return copy;
		}
	}
}
