// Stand-in for the Unity engine, not the engine: values, input, randomness, screen and GUI, kept plainly.
// The screen and GUI are the stand-in's renderer: they keep what was set or drawn for the driver to read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 right => new Vector3(1, 0, 0);

		public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
	}

	/// <summary>Where a label goes; the stand-in's screen keeps only the text.</summary>
	public struct Rect
	{
		public Rect(float x, float y, float width, float height)
		{
		}
	}

	public enum KeyCode
	{
		A, D, G, H, J, L, P, S, W, Y, Semicolon, Quote, UpArrow, DownArrow, LeftArrow, RightArrow
	}

	public static class Input
	{
		internal static readonly HashSet<string> held = new HashSet<string>();
		internal static bool reset;

		/// <summary>Stand-in only: holds or releases a key by Unity's name for it ("w", ";", "up", ...).</summary>
		public static void SetKey(string name, bool down)
		{
			if (down)
				held.Add(name);
			else
				held.Remove(name);
		}

		public static bool GetKey(string name) => !reset && held.Contains(name);

		public static bool GetKey(KeyCode key) => GetKey(key == KeyCode.Semicolon ? ";" : key == KeyCode.Quote ? "'" : key.ToString().Replace("Arrow", "").ToLower());

		/// <summary>Every key reads as released for the rest of the frame.</summary>
		public static void ResetInputAxes() => reset = true;
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static void InitState(int seed) => generator = new System.Random(seed);

		/// <summary>Both ends included.</summary>
		public static float Range(float min, float max) => (float)(min + (max - min) * (generator.Next(int.MaxValue) / (double)(int.MaxValue - 1)));

		/// <summary>The top is excluded.</summary>
		public static int Range(int min, int max) => generator.Next(min, max);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Screen
	{
		public static int width { get; private set; }
		public static int height { get; private set; }
		public static bool fullScreen { get; private set; }

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}

	public static class GUI
	{
		/// <summary>Stand-in only: the labels drawn in the current frame.</summary>
		public static readonly List<string> drawn = new List<string>();

		public static void Label(Rect position, string text) => drawn.Add(text);
	}
}
