// Small replacement of the outside sprite-UI library (UIToolkit), written from the game's calls only:
// the sprite, its scale animation, the easing and the small value types the game's files name.
using System;
using UnityEngine;

/// <summary>
/// An image placed in GUI pixels (x from the left edge, y down from the top edge). There is no art:
/// every image is a placeholder of imageWidth × imageHeight, scaled by localScale.
/// </summary>
public class UISprite : IPositionable
{
	public const int imageWidth = 128, imageHeight = 64;

	internal UIToolkit toolkit;
	protected string image;
	public int depth;
	public Vector3 localScale = Vector3.one;
	/// <summary>Set by centerize: the frame is then centred on position instead of starting there.</summary>
	public bool centered { get; private set; }

	public UISprite(string imageName, int x, int y, int depth)
	{
		image = imageName;
		this.depth = depth;
		position = new Vector3(x, y, 0);
	}

	/// <summary>The image shown now (a button shows its highlighted or selected image when it has one).</summary>
	public virtual string imageName { get { return image; } set { image = value; } }
	public bool hidden { get; set; }
	public Vector3 position { get; set; }
	public float width { get { return imageWidth * localScale.x; } }
	public float height { get { return imageHeight * localScale.y; } }

	/// <summary>Where the sprite is drawn, in GUI pixels.</summary>
	public Rect frame
	{
		get
		{
			if (centered) return new Rect(position.x - width / 2, position.y - height / 2, width, height);
			return new Rect(position.x, position.y, width, height);
		}
	}

	public void positionFromTopLeft(float topPercent, float leftPercent)
	{
		position = new Vector3(leftPercent * Screen.width, topPercent * Screen.height, position.z);
	}

	public void positionFromTopRight(float topPercent, float rightPercent)
	{
		position = new Vector3(Screen.width - rightPercent * Screen.width - width, topPercent * Screen.height, position.z);
	}

	public void centerize() { centered = true; }

	/// <summary>Scales from the current localScale to target over duration seconds of real time (so also while
	/// Time.timeScale is 0); a duration of 0.001 or less lands at once.</summary>
	public UIAnimation scaleTo(float duration, Vector3 target, Func<float, float> ease)
	{
		UIAnimation a = new UIAnimation(this, UIAnimationProperty.LocalScale, localScale, target, duration, ease);
		(toolkit ?? UI.firstToolkit).animate(a);
		return a;
	}

	public override string ToString() { return GetType().Name + " \"" + imageName + "\" at " + frame; }
}

/// <summary>One running change of a sprite's property; only LocalScale is used by the game.</summary>
public class UIAnimation
{
	public readonly UISprite sprite;
	public readonly UIAnimationProperty property;
	public readonly Vector3 from, to;
	public readonly float duration, startTime;
	readonly Func<float, float> ease;

	public UIAnimation(UISprite sprite, UIAnimationProperty property, Vector3 from, Vector3 to, float duration, Func<float, float> ease)
	{
		this.sprite = sprite;
		this.property = property;
		this.from = from;
		this.to = to;
		this.duration = duration;
		this.ease = ease ?? (t => t);
		startTime = Time.realtimeSinceStartup;
	}

	/// <summary>Applies the value at real time now; true once finished (then exactly on to).</summary>
	internal bool step(float now)
	{
		float t = duration <= 0.001f ? 1 : Mathf.Clamp01((now - startTime) / duration);
		sprite.localScale = t >= 1 ? to : from + (to - from) * ease(t);
		return t >= 1;
	}
}

public static class Easing
{
	public static class Sinusoidal
	{
		public static float easeOut(float t) { return Mathf.Sin(t * Mathf.PI / 2); }
	}
}

/// <summary>The mouse click seen as a touch.</summary>
public class UIFakeTouch
{
	public Vector2 position;
}

public struct UIUVRect
{
	public Vector2 lowerLeftUV, uvDimensions;
}
