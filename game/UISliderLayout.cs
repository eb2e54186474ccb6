/// <summary>
/// Orientation choices for a slider: a horizontal or a vertical track.
/// </summary>
public enum UISliderLayout
{
	Horizontal,
	Vertical
}
