// Stand-in for the Unity engine's services (not Unity): saved values, logging, scenes, URLs, the
// device, time and downloads. There is no device here: what it is asked to do is printed.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	/// <summary>Saved values, kept in memory.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static IEnumerable<KeyValuePair<string, object>> All { get { return values; } }

		public static int GetInt(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static string GetString(string key)
		{
			object value;
			return values.TryGetValue(key, out value) ? value as string ?? "" : "";
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		public static string loadedLevelName;

		/// <summary>Replaces the loaded scene with the one that the host registered under that name.</summary>
		public static void LoadLevel(string name)
		{
			Action build;
			if (!Engine.scenes.TryGetValue(name, out build)) {
				Console.WriteLine("Application.LoadLevel: no scene named " + name);
				return;
			}
			loadedLevelName = name;
			Engine.Load(build);
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("Application.OpenURL: " + url);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Handheld
	{
		public static void Vibrate()
		{
			Console.WriteLine("Handheld.Vibrate");
		}
	}

	public static class Input
	{
		/// <summary>The device's acceleration, set by the host.</summary>
		public static Vector3 acceleration;
	}

	public static class Time
	{
		public static float deltaTime, time;
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// An HTTP GET through .NET's HttpClient, which honours the http_proxy setting. A coroutine
	/// that yields it resumes once it is done.
	/// </summary>
	public class WWW
	{
		readonly string url;
		readonly Task download;
		byte[] bytes;
		string failure;

		public WWW(string url)
		{
			this.url = url;
			download = Get();
		}

		async Task Get()
		{
			try {
				using (HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) })
					bytes = await client.GetByteArrayAsync(url);
			} catch (Exception e) {
				failure = e.Message;
			}
		}

		internal void Wait()
		{
			download.Wait();
		}

		public string error { get { Wait(); return failure; } }

		public string data { get { Wait(); return bytes == null ? null : Encoding.UTF8.GetString(bytes); } }

		/// <summary>The downloaded image, named by its URL; null where the download failed.</summary>
		public Texture2D texture { get { Wait(); return bytes == null ? null : new Texture2D { name = url }; } }
	}
}
