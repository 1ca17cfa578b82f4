// Stand-in for the Unity engine: sound sources and clips; a played clip prints "sound: <clip>".
using System;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public bool mute;

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine("sound: " + clip.name);
	}
}
