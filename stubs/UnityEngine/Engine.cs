// Stand-in for Unity's engine: time and frames, input, saved preferences, sound, scenes and logging.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Quaternion
	{
		System.Numerics.Quaternion q;

		Quaternion(System.Numerics.Quaternion q)
		{
			this.q = q;
		}

		public static Quaternion identity => new Quaternion(System.Numerics.Quaternion.Identity);

		public static Quaternion Euler(float x, float y, float z)
		{
			const float radians = MathF.PI / 180;
			return new Quaternion(System.Numerics.Quaternion.CreateFromYawPitchRoll(y * radians, x * radians, z * radians));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.q * b.q);

		public static Vector3 operator *(Quaternion a, Vector3 v)
		{
			var r = System.Numerics.Vector3.Transform(new System.Numerics.Vector3(v.x, v.y, v.z), a.q);
			return new Vector3(r.X, r.Y, r.Z);
		}
	}

	public static class Time
	{
		public static float timeScale = 1, deltaTime, time;

		// The host's call: runs frames of 1/64 s for this many seconds.
		public static void Run(float seconds)
		{
			for (var frame = 0; frame < seconds * 64; frame++)
			{
				deltaTime = timeScale / 64;
				time += deltaTime;
				MonoBehaviour.Frame(true);
			}
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Input
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		/// <summary>
		/// An axis never set reads 0 here, whereas Unity throws for an axis name missing from its
		/// input settings.
		/// </summary>
		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var value) ? value : 0;

		public static void SetAxis(string axisName, float value) => axes[axisName] = value;
	}

	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> Prefs => prefs ??= File.Exists(file)
			? File.ReadAllLines(file).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
			: new Dictionary<string, string>();

		public static int GetInt(string key) => int.TryParse(GetString(key), out var value) ? value : 0;
		public static void SetInt(string key, int value) => SetString(key, value.ToString());
		public static string GetString(string key) => Prefs.TryGetValue(key, out var value) ? value : "";

		/// <summary>
		/// Every write saves the whole file at once here, whereas Unity writes preferences to disk
		/// on quit or on PlayerPrefs.Save.
		/// </summary>
		public static void SetString(string key, string value)
		{
			Prefs[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			Prefs.Clear();
			Save();
		}

		static void Save() => File.WriteAllLines(file, Prefs.Select(p => p.Key + "=" + p.Value));
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Application
	{
		public static string loadedLevelName;
		// Set by the host: builds the named scene's objects.
		public static Action<string> buildScene;

		public static void LoadLevel(string name)
		{
			// Old objects get OnDisable but no OnDestroy here, while Unity destroys them on a
			// scene load and sends OnDestroy.
			foreach (var o in GameObject.scene.ToArray())
				if (o.transform.parent == null && o.activeSelf)
					o.Changed(false);
			GameObject.scene.Clear();
			loadedLevelName = name;
			buildScene(name);
			MonoBehaviour.Frame(false);
		}

		/// <summary>
		/// Only logs the address here; Unity opens it outside the game.
		/// </summary>
		public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public class Animator : Component
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) => bools[name] = value;
		public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
	}

	public class Collision
	{
	}
}

namespace UnityEngine.UI
{
	public class Slider : Component
	{
		public float value;
	}

	public class Text : Component
	{
		public string text;
		public int fontSize;
	}
}

namespace UnityEngine.Advertisements
{
	// Stand-in for the Unity Ads service: logs the full-screen ad it is asked to show.
	public static class Advertisement
	{
		public static void Show(string placementId) => Debug.Log("Unity Ads: full-screen ad " + placementId);
	}
}

// Placeholders for namespaces that GPGSIds imports: nothing calls them.
namespace UnityEngine.SceneManagement
{
	public class SceneManager
	{
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILeaderboard
	{
	}
}
