// Stand-in for the Unity engine: sound, animation and renderers. Nothing is heard or drawn: sounds
// and animation changes are recorded in Loop.Events, renderer and material settings are stored.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		/// <summary>As in Unity, a source with a clip starts playing when its object wakes.</summary>
		public bool playOnAwake = true;
		public bool isPlaying { get; private set; }

		void Note(string what, AudioClip c) { Loop.Events.Add("sound " + name + ": " + what + " " + (c ? c.name : "(none)")); }

		public void Play() { isPlaying = true; Note("play", clip); }
		public void Stop() { if (isPlaying) Note("stop", clip); isPlaying = false; }
		public void Pause() { if (isPlaying) Note("pause", clip); isPlaying = false; }
		public void PlayOneShot(AudioClip c) { Note("one shot", c); }
	}

	public class AnimationState
	{
		public string name;
		public WrapMode wrapMode;
		public int layer;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		/// <summary>The clip playing now, or null when stopped.</summary>
		public string playing;

		public AnimationState this[string clip]
		{
			get
			{
				if (!states.TryGetValue(clip, out AnimationState s)) states[clip] = s = new AnimationState { name = clip };
				return s;
			}
		}

		public void Stop() { playing = null; }

		public void CrossFade(string clip)
		{
			if (playing != clip) Loop.Events.Add("animation " + name + ": " + clip);
			playing = clip;
		}
	}

	public class Material : Object
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();

		public void SetTextureOffset(string property, Vector2 offset) { offsets[property] = offset; }
		public Vector2 GetTextureOffset(string property) { return offsets.TryGetValue(property, out Vector2 v) ? v : Vector2.zero; }
		public void SetTextureScale(string property, Vector2 scale) { scales[property] = scale; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material shared;
		public Material material { get { return shared ?? (shared = new Material { name = name }); } set { shared = value; } }
	}

	public class Camera : Behaviour
	{
		public static Camera current;

		/// <summary>The camera of the first active object tagged "MainCamera".</summary>
		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindWithTag("MainCamera");
				return go ? go.camera : null;
			}
		}
	}
}
