// Stand-in for the Unity engine: saved preferences, the application, the log and the web request.
// PlayerPrefs live in memory, or, where the host names a file, in that plain text file between runs;
// WWW is a real HTTP GET.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetString(string key, string value) { Set(key, value ?? ""); }
		public static bool HasKey(string key) { return values.ContainsKey(key); }

		/// <summary>Keeps the values in the file PATH between runs and reads what it holds; null keeps them in memory only.</summary>
		public static void KeepIn(string path)
		{
			values.Clear();
			file = path;
			if (path == null || !File.Exists(path)) return;
			foreach (JsonProperty saved in JsonDocument.Parse(File.ReadAllText(path)).RootElement.EnumerateObject())
				values[saved.Name] = saved.Value.ValueKind == JsonValueKind.Number ? saved.Value.GetInt32() : saved.Value.GetString();
		}

		/// <summary>Every change is written at once, so an ended or killed run loses nothing; the game saves
		/// some values each frame, so an unchanged value writes nothing.</summary>
		static void Set(string key, object value)
		{
			if (values.TryGetValue(key, out object saved) && saved.Equals(value)) return;
			values[key] = value;
			if (file == null) return;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
			File.WriteAllText(file, JsonSerializer.Serialize(All().ToDictionary(p => p.Key, p => p.Value), new JsonSerializerOptions { WriteIndented = true }));
		}

		/// <summary>Every saved key and value, in key order (for the host).</summary>
		public static IEnumerable<KeyValuePair<string, object>> All() { return values.OrderBy(p => p.Key, StringComparer.Ordinal); }
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		/// <summary>Raised by Quit; the host ends when it sees it.</summary>
		public static bool quitRequested;

		/// <summary>The level is built after the current frame, as Unity does.</summary>
		public static void LoadLevel(string name) { Loop.RequestLevel(name); }
		public static void OpenURL(string url) { Loop.Log("OpenURL: " + url); }

		public static void Quit()
		{
			quitRequested = true;
			Loop.Log("Application.Quit");
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Loop.Log(message == null ? "Null" : message.ToString()); }
		public static void LogError(object message) { Log(message); }
	}

	/// <summary>A web request; a coroutine that yields it resumes once it is done.</summary>
	public sealed class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task request;

		public string text { get; private set; } = "";
		public string error { get; private set; }
		public bool isDone { get { return request.IsCompleted; } }

		public WWW(string url) { request = Get(url); }

		async Task Get(string url)
		{
			try
			{
				using HttpResponseMessage response = await client.GetAsync(url).ConfigureAwait(false);
				text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
				if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (Exception e)
			{
				error = e.InnerException != null ? e.InnerException.Message : e.Message;
			}
		}

		internal void Wait() { request.Wait(TimeSpan.FromSeconds(15)); }

		public static string EscapeURL(string s) { return WebUtility.UrlEncode(s); }
	}
}
