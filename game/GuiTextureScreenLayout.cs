/*
 * Sets the pixel inset of the attached GUITexture once, at start, from the screen resolution. An
 * if-else ladder is tested in order, the first matching branch wins, and a fallback covers every
 * size that no branch names. The four private setters each change one field of the inset.
 */
using System;
using UnityEngine;

[Serializable]
public class GuiTextureScreenLayout : MonoBehaviour
{
	private GUITexture gui;
		
	public virtual void Start(  )
	{
		gui = (GUITexture) GetComponent( typeof(GUITexture) );
		// Order matters: 1280x720 passes the width ≥ 1200, height < 800 test before any later one,
		// so it gets x −60, y −13 and 80 by 80. Branches that never set y leave it as authored.
		if( ((Screen.width == 1024) && (Screen.height == 768)) )
		{
			SetInsetX( -160 );
			SetInsetWidth( 110 );
			SetInsetHeight( 110 );
		}
		else
		{
			if( ((Screen.width >= 1200) && (Screen.height < 800)) )
			{
				SetInsetX( -60 );
				SetInsetY( -13 );
				SetInsetWidth( 80 );
				SetInsetHeight( 80 );
			}
			else
			{
				if( ((Screen.width >= 800) && (Screen.width < 850)) )
				{
					SetInsetX( -50 );
					SetInsetY( -32 );
					SetInsetWidth( 70 );
					SetInsetHeight( 70 );
				}
				else
				{
					if( ((Screen.width >= 854) && (Screen.width < 920)) )
					{
						SetInsetX( -40 );
						SetInsetY( -25 );
						SetInsetWidth( 70 );
						SetInsetHeight( 70 );
					}
					else
					{
						if( ((Screen.width > 920) && (Screen.width <= 960)) )
						{
							SetInsetX( -68 );
							SetInsetY( -40 );
							SetInsetWidth( 110 );
							SetInsetHeight( 110 );
						}
						else
						{
							if( ((Screen.width > 1135) && (Screen.width < 1138)) )
							{
								SetInsetX( -97 );
								SetInsetY( -36 );
								SetInsetWidth( 115 );
								SetInsetHeight( 115 );
							}
							else
							{
								if( ((Screen.width >= 1280) && (Screen.height >= 800)) )
								{
									SetInsetX( -200 );
									SetInsetWidth( 110 );
									SetInsetHeight( 110 );
								}
								else
								{
									// Widths 850 to 853 and exactly 920 also land here, because
									// they fall between the width ranges tested above.
									SetInsetX( -38 );
									SetInsetY( -17 );
									SetInsetWidth( 50 );
									SetInsetHeight( 50 );
								}
							}
						}
					}
				}
			}
		}
	}
	
	private void SetInsetX( float value )
	{
		// Rect is a struct returned by value, so the inset is copied, changed and assigned back;
		// gui must already be set by Start.
		Rect inset = gui.pixelInset;
		inset.x = value;
		gui.pixelInset = inset;
	}
	
	private void SetInsetY( float value )
	{
		Rect inset = gui.pixelInset;
		inset.y = value;
		gui.pixelInset = inset;
	}
	
	private void SetInsetWidth( float value )
	{
		Rect inset = gui.pixelInset;
		inset.width = value;
		gui.pixelInset = inset;
	}
	
	private void SetInsetHeight( float value )
	{
		Rect inset = gui.pixelInset;
		inset.height = value;
		gui.pixelInset = inset;
	}
}
