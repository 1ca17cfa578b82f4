// Stand-in for the Unity engine: an animation whose clips each move the object straight from one point to another.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animation : Behaviour
	{
		readonly Dictionary<string, (Vector3 from, Vector3 to, float length)> clips = new Dictionary<string, (Vector3, Vector3, float)>();
		(Vector3 from, Vector3 to, float length)? playing;
		float time;

		public bool isPlaying => playing != null;

		/// <summary>Host side: adds a clip under a name.</summary>
		public void AddClip(string name, Vector3 from, Vector3 to, float length) => clips[name] = (from, to, length);

		public bool Play(string name)
		{
			if (!clips.TryGetValue(name, out var clip))
			{
				Debug.LogError("no animation clip " + name);
				return false;
			}
			playing = clip;
			time = 0f;
			transform.position = clip.from;
			return true;
		}

		internal void Step(float deltaTime)
		{
			if (playing is not { } clip)
				return;
			time += deltaTime;
			float part = time >= clip.length ? 1f : time / clip.length;
			transform.position = clip.from + (clip.to - clip.from) * part;
			if (part >= 1f)
				playing = null;
		}

		internal void Reset() => playing = null;
	}
}
