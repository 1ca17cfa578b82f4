// Stand-in for the Unity engine: an object of the scene with its components. A prefab is kept
// outside the running scene, so it and its children are never active in the hierarchy.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; internal set; } = true;
		internal bool prefab;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null ? !prefab : transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value && !Engine.building)
				Engine.WakeTree(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public Collider2D collider2D => GetComponent<Collider2D>();

		public static GameObject[] FindGameObjectsWithTag(string tag) =>
			Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
	}
}
