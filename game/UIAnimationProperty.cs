/// <summary>
/// Properties of a UI element that an animation can drive.
/// </summary>
public enum UIAnimationProperty
{
	Position,
	LocalScale,
	EulerAngles,
	Alpha,
	Color
}
