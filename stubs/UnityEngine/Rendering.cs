// Stand-in for the Unity engine: sprites on screen, particle systems, the orthographic camera and the screen.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public string sortingLayerName = "Default";

		/// <summary>True while the object's position lies inside the camera's view.</summary>
		public bool IsVisibleFrom(Camera camera)
		{
			Vector3 offset = transform.position - camera.transform.position;
			// Only the position point is tested, unlike Unity, which tests the renderer's bounds,
			// so a sprite partly on screen counts as visible there.
			return Math.Abs(offset.x) <= camera.orthographicSize * camera.aspect && Math.Abs(offset.y) <= camera.orthographicSize;
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class ParticleSystem : Component
	{
		public float startLifetime = 1f;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public float aspect = (float)Screen.currentResolution.width / Screen.currentResolution.height;

		public static Camera main =>
			Engine.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault();

		public Ray ScreenPointToRay(Vector3 point)
		{
			Vector3 centre = transform.position;
			return new Ray(new Vector3(centre.x + (point.x / Screen.currentResolution.width - 0.5f) * 2f * orthographicSize * aspect,
				centre.y + (point.y / Screen.currentResolution.height - 0.5f) * 2f * orthographicSize, centre.z), new Vector3(0f, 0f, 1f));
		}

		public Vector3 WorldToScreenPoint(Vector3 point)
		{
			Vector3 offset = point - transform.position;
			return new Vector3((offset.x / (2f * orthographicSize * aspect) + 0.5f) * Screen.currentResolution.width,
				(offset.y / (2f * orthographicSize) + 0.5f) * Screen.currentResolution.height, 0f);
		}
	}

	public struct Resolution
	{
		public int width, height;
	}

	public static class Screen
	{
		/// <summary>1920×1080 unless the SCREEN environment variable gives another size, as WIDTHxHEIGHT.</summary>
		public static Resolution currentResolution = Parse(Environment.GetEnvironmentVariable("SCREEN") ?? "1920x1080");

		static Resolution Parse(string size)
		{
			string[] sides = size.Split('x');
			return new Resolution { width = int.Parse(sides[0]), height = int.Parse(sides[1]) };
		}
	}
}
