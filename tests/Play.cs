using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in and the game keep their state in statics, as Unity does: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A run of the host on one scene, as a player types it, with what it printed.</summary>
public class Play
{
	readonly StringWriter output = new StringWriter();
	public readonly GameHost Host;

	/// <summary>A fresh run of the program: no objects, and no saved preferences but those of PREFSFILE.</summary>
	public Play(int width = 1024, int height = 768, string scores = null, string prefsFile = null)
	{
		UnityEngine.Random.seed = 7;
		Host = new GameHost(output, width, height, scores, prefsFile);
	}

	public Play Start(string scene)
	{
		Host.Start(scene);
		return this;
	}

	public Play Run(params string[] commands)
	{
		Host.Run(commands);
		return this;
	}

	public string Text { get { return output.ToString(); } }

	public static T Find<T>() where T : Component
	{
		return Loop.Live().Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
	}

	public static GameObject Object(string name) { return GameObject.Find(name); }

	public static bool Drawn(string content) { return GUI.drawn.Any(d => d.content == content); }
}
