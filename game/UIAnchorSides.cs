/// <summary>
/// Horizontal and vertical sides that an element can be anchored to.
/// </summary>
public enum UIxAnchor
{
	Left,
	Right
}

public enum UIyAnchor
{
	Top,
	Bottom
}
