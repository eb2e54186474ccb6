// Small replacement of the outside sprite-UI library (UIToolkit), written from the game's calls only:
// bitmap-font text. Nothing is drawn: each text instance is kept in UI.firstToolkit.texts for the host.
using UnityEngine;

public class UIText
{
	public readonly string fontName, textureName;
	/// <summary>Used by the addTextInstance overload that takes no alignment.</summary>
	public UITextAlignMode alignMode;
	public UITextVerticalAlignMode verticalAlignMode;

	public UIText(string fontName, string textureName)
	{
		this.fontName = fontName;
		this.textureName = textureName;
	}

	public UITextInstance addTextInstance(string text, float xPos, float yPos, float scale, int depth, Color color)
	{
		return addTextInstance(text, xPos, yPos, scale, depth, color, alignMode, verticalAlignMode);
	}

	/// <summary>Places the text at (xPos, yPos) in GUI pixels (y down from the top).</summary>
	public UITextInstance addTextInstance(string text, float xPos, float yPos, float scale, int depth, Color color,
		UITextAlignMode alignMode, UITextVerticalAlignMode verticalAlignMode)
	{
		UITextInstance instance = new UITextInstance { text = text, position = new Vector3(xPos, yPos, 0), scale = scale, depth = depth, color = color };
		UI.firstToolkit.texts.Add(instance);
		return instance;
	}
}

public class UITextInstance
{
	public Vector3 position;
	public float scale;
	public int depth;
	public Color color;
	public bool hidden;
	public string text { get; set; }

	public void setColorForAllLetters(Color color) { this.color = color; }
}
