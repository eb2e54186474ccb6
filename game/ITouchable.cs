/*
 * Contract for touchable UI elements: hover, highlight and hidden flags, a hit test and touch
 * frame, and touch begin, move and end callbacks.
 */
using UnityEngine;

public interface ITouchable
{
	bool hoveredOver { get; set; }
	bool highlighted { get; set; }
	bool hidden { get; set; }
	Rect touchFrame { get; }
	Vector3 position { get; set; }

	bool hitTest( Vector2 point );
	void onTouchBegan( UIFakeTouch touch, Vector2 touchPos );
	void onTouchMoved( UIFakeTouch touch, Vector2 touchPos );
	void onTouchEnded( UIFakeTouch touch, Vector2 touchPos, bool touchWasInsideTouchFrame );
}
