/// <summary>
/// Options for horizontal text alignment, line wrapping and vertical alignment.
/// </summary>
public enum UITextAlignMode
{
	Left,
	Center,
	Right
}

public enum UITextLineWrapMode
{
	None,
	AlwaysHyphenate,
	MinimumLength
}

public enum UITextVerticalAlignMode
{
	Top,
	Middle,
	Bottom
}
