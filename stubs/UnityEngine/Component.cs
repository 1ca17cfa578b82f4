// Stand-in for the Unity engine: components, the transform and the behaviours that scripts derive from.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public T GetComponentInChildren<T>() where T : Component => GetComponentsInChildren<T>().FirstOrDefault();
		/// <summary>
		/// This includes components on inactive children, unlike Unity, whose default leaves
		/// inactive objects out.
		/// </summary>
		public T[] GetComponentsInChildren<T>() where T : Component =>
			gameObject.components.OfType<T>().Concat(transform.children.SelectMany(c => c.GetComponentsInChildren<T>())).ToArray();

		public Renderer renderer => GetComponent<Renderer>();
		public Collider2D collider2D => GetComponent<Collider2D>();
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
		public Animation animation => GetComponent<Animation>();
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Quaternion rotation = Quaternion.identity;

		public Transform parent
		{
			get => parentTransform;
			// This keeps localPosition, so the world position moves with the new parent, unlike
			// Unity, whose parent setter keeps the world position.
			set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
		}

		/// <summary>World position: the parent's position plus the local one (scale and rotation aside).</summary>
		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		public Vector3 lossyScale => parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale);

		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		internal bool awoken, started;
	}

	public class MonoBehaviour : Behaviour
	{
		static readonly Dictionary<(System.Type, string), MethodInfo> methods = new Dictionary<(System.Type, string), MethodInfo>();

		/// <summary>Calls the script's method of that name, as Unity sends its messages; false when there is none.</summary>
		internal object Send(string message, params object[] args)
		{
			if (!methods.TryGetValue((GetType(), message), out MethodInfo method))
				methods[(GetType(), message)] = method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				return method?.Invoke(this, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
				return null;
			}
		}

		public void StartCoroutine(string methodName) => Engine.StartCoroutine(this, (IEnumerator)Send(methodName));

		public void Invoke(string methodName, float time) => Engine.After(this, time, () => Send(methodName));
	}
}
