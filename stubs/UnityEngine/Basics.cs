// Stand-in for the Unity engine (UnityEngine): vectors, colours, maths, time, screen, camera, logging and
// the application, with only the members that the game and the example call. Not Unity itself.
using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 operator -(Vector2 a, Vector2 b)
		{
			return new Vector2(a.x - b.x, a.y - b.y);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z = 0f)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }

		public static Vector3 operator *(Vector3 v, float f)
		{
			return new Vector3(v.x * f, v.y * f, v.z * f);
		}

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public Vector2 size { get { return new Vector2(width, height); } }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1f)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red { get { return new Color(1f, 0f, 0f); } }
		public static Color white { get { return new Color(1f, 1f, 1f); } }
		public static Color black { get { return new Color(0f, 0f, 0f); } }
	}

	public static class Mathf
	{
		public static int Min(int a, int b) { return Math.Min(a, b); }
		public static float Min(float a, float b) { return Math.Min(a, b); }
		public static float Max(float a, float b) { return Math.Max(a, b); }
		public static float Abs(float f) { return Math.Abs(f); }
		public static int RoundToInt(float f) { return (int)Math.Round(f); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 640 by 1136 here, whatever the display; Unity's Screen.width and Screen.height
		/// give the current window or screen size in pixels.
		/// </summary>
		public static int width { get { return 640; } }
		public static int height { get { return 1136; } }
	}

	public class Camera : Behaviour
	{
		public float orthographicSize;

		/// <summary>
		/// The first camera that is active and enabled, with tags ignored; Unity's Camera.main
		/// returns the first enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main { get { return Engine.objects.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.isActiveAndEnabled); } }
	}

	public static class Physics
	{
		public static Vector3 gravity { get; set; }
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float fixedDeltaTime { get; set; }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}
	}

	public enum RuntimePlatform
	{
		IPhonePlayer = 8,
		Android = 11
	}

	public enum SystemLanguage
	{
		Arabic, Chinese, English, French, German, Indonesian, Italian, Japanese, Korean, Portuguese, Russian, Spanish,
		Thai, Turkish, Vietnamese, ChineseSimplified, ChineseTraditional
	}

	public enum TextAnchor
	{
		MiddleLeft, MiddleCenter, MiddleRight
	}

	public enum TextureFormat
	{
		RGBA32
	}

	public static class Application
	{
		public static int targetFrameRate { get; set; }
		/// <summary>
		/// Always Android here, so code that branches on platform takes its Android path; Unity
		/// reports the platform the player runs on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		// The language of the current UI culture, by its English name ("French (France)"); English when none.
		public static SystemLanguage systemLanguage
		{
			get {
				SystemLanguage language;
				return Enum.TryParse(CultureInfo.CurrentUICulture.EnglishName.Split(' ')[0], out language) ? language : SystemLanguage.English;
			}
		}

		public static string temporaryCachePath
		{
			get { return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "unity-cache")).FullName; }
		}

		// No browser here: the address is logged.
		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL: " + url);
		}
	}
}
