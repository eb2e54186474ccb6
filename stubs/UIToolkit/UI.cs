// Small replacement of the outside sprite-UI library (UIToolkit), written from the game's calls only:
// the toolkit object that holds the sprites and texts, runs the touch handling and the scale animations.
// Nothing is drawn: the host prints the visible sprites and texts from UIToolkit.sprites and .texts.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>Finds the scene's toolkit, or makes one on a new object "UI" when there is none.</summary>
public static class UI
{
	static UIToolkit toolkit;

	public static UIToolkit firstToolkit
	{
		get
		{
			// A level load destroys the toolkit's object; Unity's == null is then true.
			if (toolkit == null)
				foreach (GameObject go in Loop.Live())
					if ((toolkit = go.GetComponent<UIToolkit>()) != null) break;
			if (toolkit == null) toolkit = new GameObject("UI").AddComponent<UIToolkit>();
			return toolkit;
		}
	}
}

/// <summary>Holds the sprites and texts; each frame runs the scale animations, then the mouse click as a touch.</summary>
public class UIToolkit : MonoBehaviour
{
	/// <summary>Every sprite, button and slider added, in order; the host prints those not hidden.</summary>
	public readonly List<UISprite> sprites = new List<UISprite>();
	/// <summary>Every text instance added, in order; the host prints those not hidden.</summary>
	public readonly List<UITextInstance> texts = new List<UITextInstance>();
	readonly List<UIAnimation> animations = new List<UIAnimation>();
	readonly UIFakeTouch touch = new UIFakeTouch();
	ITouchable touched;

	public UISprite addSprite(string imageName, int x, int y, int depth)
	{
		return add(new UISprite(imageName, x, y, depth));
	}

	internal T add<T>(T sprite) where T : UISprite
	{
		sprite.toolkit = this;
		sprites.Add(sprite);
		return sprite;
	}

	/// <summary>Starts the animation, replacing one of the same sprite and property; a near-zero duration lands at once.</summary>
	internal void animate(UIAnimation animation)
	{
		animations.RemoveAll(a => a.sprite == animation.sprite && a.property == animation.property);
		if (!animation.step(animation.startTime)) animations.Add(animation);
	}

	void Update()
	{
		float now = Time.realtimeSinceStartup;
		foreach (UIAnimation a in animations.ToArray())
			if (a.step(now)) animations.Remove(a);

		Vector2 point = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		touch.position = point;
		if (Input.GetMouseButtonDown(0))
		{
			touched = topmostAt(point);
			if (touched != null) touched.onTouchBegan(touch, point);
		}
		else if (touched != null && Input.GetMouseButton(0)) touched.onTouchMoved(touch, point);
		if (touched != null && Input.GetMouseButtonUp(0))
		{
			ITouchable ended = touched;
			touched = null;
			ended.onTouchEnded(touch, point, ended.touchFrame.Contains(point));
		}
	}

	/// <summary>The touchable sprite under the point: highest depth first, then the latest added.</summary>
	ITouchable topmostAt(Vector2 point)
	{
		UISprite best = null;
		foreach (UISprite s in sprites)
			if (s is ITouchable t && !s.hidden && t.hitTest(point) && (best == null || s.depth >= best.depth)) best = s;
		return (ITouchable)best;
	}
}
