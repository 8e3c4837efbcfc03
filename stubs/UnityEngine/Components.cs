// Stand-in for the Unity engine, not the engine: the built-in components the game's scripts use,
// holding their values plainly; sounds are only named on the console, as the stand-in's speaker.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Collider : Component
	{
	}

	public class BoxCollider : Collider
	{
		public Vector3 size;
	}

	public class Collision
	{
	}

	public class Light : Component
	{
		public float range;
		public float intensity;
	}

	public class SpriteRenderer : Component
	{
	}

	/// <summary>Keeps its parameters by name; it has no clips.</summary>
	public class Animator : Component
	{
		readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

		public void SetBool(string name, bool value) => parameters[name] = value;

		public void SetInteger(string name, int value) => parameters[name] = value;

		public bool GetBool(string name) => parameters.TryGetValue(name, out object value) && (bool)value;

		public int GetInteger(string name) => parameters.TryGetValue(name, out object value) ? (int)value : 0;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip, float volumeScale) => Console.WriteLine($"sound {clip.name} from {gameObject.name}");

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine($"sound {clip.name} at {position}");
	}

	/// <summary>Finds an asset under Resources/ beside the program, whatever its extension, as a sound.</summary>
	public static class Resources
	{
		public static Object Load(string path)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string file = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			return file == null ? null : new AudioClip { name = Path.GetFileNameWithoutExtension(file) };
		}

		public static Object Load(string path, Type type) => Load(path);
	}
}
