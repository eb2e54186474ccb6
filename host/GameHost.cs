/*
 * Runs the game from text commands. The constructor wires the shared Loop, the preferences, the
 * screen and the scene builder, and Start loads the first scene. Execute turns each command into
 * input, trigger messages, ground changes or frames. Frames steps Loop until the game quits, and
 * Show prints the frame's GUI draws, visible UI, player, camera and logged events.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the engine's part: builds the scenes the game loads, runs frames at 50 a second, turns typed
/// commands into the player's input and prints what the player would see.
/// </summary>
public class GameHost
{
	public const int FramesPerSecond = 50;
	readonly TextWriter output;

	public bool Finished { get; private set; }

	/// <param name="prefsFile">the file PlayerPrefs keep between runs; null keeps them in memory for this run only</param>
	public GameHost(TextWriter output, int width, int height, string scoresUrl, string prefsFile = null)
	{
		this.output = output;
		// Loop is static and shared, so it is reset before this host sets its output and scene
		// builder, and Start has to come after the constructor.
		Loop.Reset();
		PlayerPrefs.KeepIn(prefsFile);
		Loop.Output = output;
		Screen.SetResolution(width, height, false);
		Scenes.ScoresUrl = scoresUrl;
		Loop.SceneBuilder = Scenes.Build;
	}

	public void Start(string scene) { Loop.LoadScene(scene); }

	public void Run(params string[] commands)
	{
		foreach (string command in commands) Execute(command);
	}

	/// <summary>
	/// Invariant culture, so 0.5 reads the same in any locale; a bad number throws FormatException,
	/// which Execute reports.
	/// </summary>
	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	public void Execute(string line)
	{
		line = line.Trim();
		// Blank lines and lines starting with # are skipped, so a command script can carry
		// comments.
		if (line.Length == 0 || line.StartsWith("#")) return;
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// rest keeps everything after the command word, inner spaces included, so a name such as
		// Main Camera reaches Find whole.
		string rest = line.Substring(words[0].Length).Trim();
		try
		{
			switch (words[0])
			{
				// At 50 frames a second, wait 0.5 runs 25 frames; Math.Round rounds halves to
				// even, so wait 0.25 (12.5) runs 12 and wait 0.75 (37.5) runs 38.
				case "wait": Frames((int)Math.Round(Number(words[1]) * FramesPerSecond)); break;
				// The input is held for exactly one frame and then released, so a script polling
				// it during that frame sees it down.
				case "key":
				case "button":
					Input.Press(rest);
					Frames(1);
					Input.Release(rest);
					break;
				case "hold": Input.Press(rest); break;
				case "release": Input.Release(rest); break;
				case "axis": Input.SetAxis(words[1], Number(words[2])); break;
				case "click":
					Input.Click(Number(words[1]), Number(words[2]));
					Frames(1);
					break;
				// A typed backslash followed by b, n or r becomes a backspace, newline or carriage
				// return, so type ab\b sends a, b and a backspace.
				case "type":
					Input.Type(rest.Replace("\\b", "\b").Replace("\\n", "\n").Replace("\\r", "\r"));
					Frames(1);
					break;
				case "touch": Meet("OnTriggerEnter", rest); break;
				case "stay": Meet("OnTriggerStay", rest); break;
				case "leave": Meet("OnTriggerExit", rest); break;
				case "ground": Ground(Number(words[1]), new Vector3(Number(words[2]), Number(words[3]), Number(words[4]))); break;
				case "show":
					if (rest.Length > 0) ShowObject(rest);
					else Show();
					break;
				case "prefs":
					foreach (var pref in PlayerPrefs.All()) output.WriteLine("pref " + pref.Key + " = " + pref.Value);
					break;
				case "quit": Finished = true; break;
				default: output.WriteLine("unknown command: " + words[0]); break;
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
		{
			// Only unreadable numbers and missing words land here, for example wait with no value;
			// any other exception leaves Execute.
			output.WriteLine("cannot read: " + line);
		}
	}

	public void Frames(int count)
	{
		// Finished is checked on each pass and set from Application.quitRequested after every
		// frame, so a game that quits cuts a wait short.
		for (int i = 0; i < count && !Finished; i++)
		{
			Loop.Frame();
			Finished = Application.quitRequested;
		}
	}

	/// <summary>The player: the object named "Reouven", or else the one tagged "Player".</summary>
	public static GameObject Player() { return GameObject.Find("Reouven") ?? GameObject.FindWithTag("Player"); }

	/// <summary>Sets the stand-in ground; tilted, it is the scene's slope "pente" where there is one.</summary>
	static void Ground(float height, Vector3 normal)
	{
		Physics.SetGround(height, normal);
		// A normal within 0.01 degrees of straight up counts as flat and picks sol, otherwise
		// pente; when neither is found, the ground object stays as it was.
		GameObject surface = GameObject.Find(Vector3.Angle(normal, Vector3.up) < 0.01f ? "sol" : "pente");
		if (surface != null) Physics.ground = surface;
	}

	void Meet(string message, string name)
	{
		GameObject player = Player(), other = GameObject.Find(name);
		if (player == null || other == null) output.WriteLine("no active object: " + (player == null ? "player" : name));
		else Loop.Trigger(message, player, other);
	}

	/// <summary>One object of the scene: where it stands and, when it has a renderer, its texture offset.</summary>
	void ShowObject(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go == null)
		{
			output.WriteLine("no active object: " + name);
			return;
		}
		Renderer renderer = go.renderer;
		output.WriteLine("object " + name + " at " + go.transform.position + " angles " + go.transform.eulerAngles + " scale " + go.transform.localScale
			+ (renderer != null ? " texture offset " + renderer.material.GetTextureOffset("_MainTex") : ""));
	}

	void Show()
	{
		output.WriteLine("-- " + Application.loadedLevelName + ", " + Time.timeSinceLevelLoad.ToString("0.00", CultureInfo.InvariantCulture) + " s, time scale " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
		foreach (GUIDraw draw in GUI.drawn) output.WriteLine("gui " + draw);
		foreach (GameObject go in Loop.Live())
		{
			UIToolkit toolkit = go.GetComponent<UIToolkit>();
			if (toolkit != null)
			{
				foreach (UISprite sprite in toolkit.sprites.Where(s => !s.hidden))
					output.WriteLine("sprite " + sprite);
				foreach (UITextInstance text in toolkit.texts.Where(t => !t.hidden))
					output.WriteLine("text \"" + text.text + "\" " + text.color);
			}
			GUIText label = go.guiText;
			if (label != null && label.enabled && label.text.Length > 0) output.WriteLine("guitext " + go.name + ": \"" + label.text + "\"");
			GUITexture image = go.guiTexture;
			if (image != null && image.enabled) output.WriteLine("guitexture " + go.name + " inset " + image.pixelInset);
		}
		GameObject player = Player();
		if (player != null)
		{
			Perso perso = player.GetComponent<Perso>();
			// The animation is taken from Perso's Reouven model when that is set, and from the
			// player object otherwise.
			Animation animation = perso != null && perso.Reouven ? perso.Reouven.animation : player.animation;
			CharacterController controller = player.GetComponent<CharacterController>();
			// Facing is the yaw rounded to whole degrees. Scrolls are printed only while a
			// parchemin_animation lives, because its static count would otherwise show a value
			// left over from an earlier level.
			output.WriteLine("player " + player.name + " at " + player.transform.position + " facing " + player.transform.eulerAngles.y.ToString("0", CultureInfo.InvariantCulture)
				+ (controller != null && controller.isGrounded ? " grounded" : "")
				+ (animation != null && animation.playing != null ? " animation " + animation.playing : "")
				+ (Loop.Live().Any(o => o.GetComponent<parchemin_animation>() != null) ? " scrolls " + parchemin_animation.parchemin : ""));
		}
		Camera camera = Camera.main;
		if (camera != null)
		{
			ZoomCamera zoom = camera.GetComponent<ZoomCamera>();
			output.WriteLine("camera at " + camera.transform.position + " angles " + camera.transform.eulerAngles + (zoom != null ? " zoom " + zoom.zoom.ToString("0.00", CultureInfo.InvariantCulture) : ""));
		}
		foreach (string e in Loop.Events) output.WriteLine(e);
		// Events are cleared once printed, so each show lists only what happened since the
		// previous one.
		Loop.Events.Clear();
	}
}
