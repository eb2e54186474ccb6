using UnityEngine;

/// <summary>
/// Struct consolidating all script-specified information about one texture
/// </summary>

public struct UITextureInfo
{
	/// <summary>
	/// Being a struct, assignment copies all three fields.
	/// </summary>
	public UIUVRect uvRect;
	public Rect frame;
	public Rect sourceSize;
}
