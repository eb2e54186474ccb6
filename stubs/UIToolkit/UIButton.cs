// Small replacement of the outside sprite-UI library (UIToolkit), written from the game's calls only:
// the touchable sprites (button, toggle button, continuous button, slider). A touch is the host's
// mouse click, so a click begins and ends the touch in the same frame (see UIToolkit.Update).
using System;
using UnityEngine;

/// <summary>What buttons and sliders share: highlighted while touched, hit when visible and under the point.</summary>
public abstract class UITouchableSprite : UISprite, ITouchable
{
	protected UITouchableSprite(string imageName, int x, int y, int depth) : base(imageName, x, y, depth) { }

	public bool highlighted { get; set; }
	public bool hoveredOver { get; set; }
	public virtual Rect touchFrame { get { return frame; } }

	public virtual bool hitTest(Vector2 point) { return !hidden && touchFrame.Contains(point); }
	public virtual void onTouchBegan(UIFakeTouch touch, Vector2 touchPos) { highlighted = true; }
	public virtual void onTouchMoved(UIFakeTouch touch, Vector2 touchPos) { hoveredOver = touchFrame.Contains(touchPos); }
	public virtual void onTouchEnded(UIFakeTouch touch, Vector2 touchPos, bool touchWasInsideTouchFrame)
	{
		highlighted = false;
		hoveredOver = false;
	}
}

/// <summary>Raises onTouchUpInside when a touch on it ends inside its frame. Created at depth 1.</summary>
public class UIButton : UITouchableSprite
{
	public string highlightedImage;
	public Action<UIButton> onTouchUpInside;

	public UIButton(string normal, string highlightedName, int x, int y) : base(normal, x, y, 1)
	{
		highlightedImage = highlightedName;
	}

	public static UIButton create(string normal, string highlighted, int x, int y)
	{
		return UI.firstToolkit.add(new UIButton(normal, highlighted, x, y));
	}

	public override string imageName { get { return highlighted ? highlightedImage : image; } set { image = value; } }

	public override void onTouchEnded(UIFakeTouch touch, Vector2 touchPos, bool touchWasInsideTouchFrame)
	{
		base.onTouchEnded(touch, touchPos, touchWasInsideTouchFrame);
		if (touchWasInsideTouchFrame) touchUpInside();
	}

	protected virtual void touchUpInside()
	{
		if (onTouchUpInside != null) onTouchUpInside(this);
	}
}

/// <summary>A click flips selected and raises onToggle (then onTouchUpInside); setting selected raises nothing.</summary>
public class UIToggleButton : UIButton
{
	public string selectedImage;
	public bool selected;
	public Action<UIToggleButton, bool> onToggle;

	public UIToggleButton(string normal, string selectedName, string highlightedName, int x, int y) : base(normal, highlightedName, x, y)
	{
		selectedImage = selectedName;
	}

	public static UIToggleButton create(string normal, string selected, string highlighted, int x, int y)
	{
		return UI.firstToolkit.add(new UIToggleButton(normal, selected, highlighted, x, y));
	}

	public override string imageName
	{
		get { return highlighted ? highlightedImage : selected ? selectedImage : image; }
		set { image = value; }
	}

	protected override void touchUpInside()
	{
		selected = !selected;
		if (onToggle != null) onToggle(this, selected);
		base.touchUpInside();
	}
}

/// <summary>Behaves as a UIButton here (the game only uses its onTouchUpInside).</summary>
public class UIContinuousButton : UIButton
{
	public UIContinuousButton(string normal, string highlightedName, int x, int y) : base(normal, highlightedName, x, y) { }

	public static new UIContinuousButton create(string normal, string highlighted, int x, int y)
	{
		return UI.firstToolkit.add(new UIContinuousButton(normal, highlighted, x, y));
	}
}

/// <summary>
/// The track is the sprite; value (0..1) is the touch point's fraction along its width (or height, from
/// the top, when vertical). A touch that changes value raises onChange; setting value raises nothing.
/// </summary>
public class UISlider : UITouchableSprite
{
	public string knobImage;
	public readonly UISliderLayout layout;
	/// <summary>Widens the touch frame beyond the track on each side.</summary>
	public UIEdgeOffsets highlightedTouchOffsets;
	public Action<UISlider, float> onChange;
	float current;

	public UISlider(string knob, string track, int x, int y, UISliderLayout layout) : base(track, x, y, 1)
	{
		knobImage = knob;
		this.layout = layout;
	}

	public static UISlider create(string knob, string track, int x, int y, UISliderLayout layout)
	{
		return UI.firstToolkit.add(new UISlider(knob, track, x, y, layout));
	}

	public float value { get { return current; } set { current = Mathf.Clamp01(value); } }

	public override Rect touchFrame
	{
		get
		{
			Rect f = frame;
			UIEdgeOffsets o = highlightedTouchOffsets;
			return new Rect(f.x - o.left, f.y - o.top, f.width + o.left + o.right, f.height + o.top + o.bottom);
		}
	}

	public override void onTouchBegan(UIFakeTouch touch, Vector2 touchPos)
	{
		base.onTouchBegan(touch, touchPos);
		slideTo(touchPos);
	}

	public override void onTouchMoved(UIFakeTouch touch, Vector2 touchPos) { slideTo(touchPos); }

	void slideTo(Vector2 point)
	{
		Rect f = frame;
		float v = Mathf.Clamp01(layout == UISliderLayout.Vertical ? (point.y - f.y) / f.height : (point.x - f.x) / f.width);
		if (v == current) return;
		current = v;
		if (onChange != null) onChange(this, v);
	}

	public override string ToString() { return base.ToString() + " knob \"" + knobImage + "\" value " + current; }
}

public struct UIEdgeOffsets
{
	public int top, left, bottom, right;

	public UIEdgeOffsets(int top, int left, int bottom, int right)
	{
		this.top = top;
		this.left = left;
		this.bottom = bottom;
		this.right = right;
	}
}
