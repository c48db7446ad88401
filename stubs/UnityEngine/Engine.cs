// Stand-in for the small Unity engine types the scripts use: maths, time, input, logging, assets,
// 2D physics queries, animator, particles and UnityEngine.UI.Text. Plain behaviour only, not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public record struct Vector2(float x, float y)
	{
		public static Vector2 one => new Vector2(1f, 1f);

		public static Vector2 operator *(Vector2 v, float f) => new Vector2(v.x * f, v.y * f);

		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 zero => new Vector3(0f, 0f, 0f);

		public static Vector3 one => new Vector3(1f, 1f, 1f);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion();
	}

	public record struct Color(float r, float g, float b, float a)
	{
		public static Color white => new Color(1f, 1f, 1f, 1f);
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);

		public static float Abs(float f) => Math.Abs(f);
	}

	public static class Random
	{
		private static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) => max <= min ? min : random.Next(min, max);
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
		public static float timeScale { get; set; } = 1f;
	}

	public enum KeyCode { Escape, UpArrow, DownArrow, RightArrow, LeftArrow }

	public static class Input
	{
		internal static HashSet<KeyCode> down = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> pending = new HashSet<KeyCode>();
		internal static string[] joysticks = new string[0];

		public static bool GetKeyDown(KeyCode key) => down.Contains(key);

		public static string[] GetJoystickNames() => joysticks;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);

		public static void LogWarning(object message) => Console.WriteLine(message);

		public static void LogError(object message) => Console.Error.WriteLine(message);

		public static void LogException(Exception exception) => Console.Error.WriteLine(exception);
	}

	public static class Application
	{
		public static string persistentDataPath
		{
			get
			{
				string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), AppDomain.CurrentDomain.FriendlyName);
				Directory.CreateDirectory(path);
				return path;
			}
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public enum FontStyle { Normal, Bold }

	public class SerializeField : Attribute
	{
	}

	public class TooltipAttribute : Attribute
	{
		public TooltipAttribute(string tooltip)
		{
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Font : Object
	{
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public class Material : Object
	{
		private readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public void SetFloat(string name, float value) => floats[name] = value;

		public float GetFloat(string name) => floats.GetValueOrDefault(name);
	}

	public class Collider2D : Behaviour
	{
	}

	public static class Physics2D
	{
		public static Collider2D[] OverlapCircleAll(Vector2 point, float radius)
		{
			return Host.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider2D>()).Where(c => c.enabled
				&& Math.Pow(c.transform.position.x - point.x, 2) + Math.Pow(c.transform.position.y - point.y, 2) <= radius * radius).ToArray();
		}
	}

	public class Animator : Behaviour
	{
	}

	public class ParticleSystem : Component
	{
		public float emissionRate { get; set; }
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text { get; set; }
		public Font font { get; set; }
		public FontStyle fontStyle { get; set; }
	}
}
