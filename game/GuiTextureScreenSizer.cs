/*
 * Repositions and resizes the attached GUITexture's pixel inset once at start from the screen
 * resolution, taking the first matching branch; sizes that no branch matches keep the inset as
 * authored.
 */
using System;
using UnityEngine;

[Serializable]
public class GuiTextureScreenSizer : MonoBehaviour
{
	private GUITexture gui;
		
	public virtual void Start(  )
	{
		gui = (GUITexture) GetComponent( typeof(GUITexture) );
		if( ((Screen.width == 1024) && (Screen.height == 768)) )
		{
			SetInsetX( 40 );
			SetInsetWidth( 160 );
			SetInsetHeight( 160 );
		}
		else
		{
			if( ((Screen.width > 920) && (Screen.width <= 960)) )
			{
				SetInsetX( -58 );
				SetInsetY( -67 );
				SetInsetWidth( 170 );
				SetInsetHeight( 170 );
			}
			else
			{
				if( ((Screen.width > 1135) && (Screen.width < 1138)) )
				{
					SetInsetX( -68 );
					SetInsetY( -67 );
					SetInsetWidth( 170 );
					SetInsetHeight( 170 );
				}
				else
				{
					// Widths 921–960 are caught earlier, so this covers 800 to 920 and 961 to
					// 1023. Because 1024 fails the strict bound, 1024x600 falls through every
					// test.
					if( ((Screen.width >= 800) && (Screen.width < 1024)) )
					{
						SetInsetX( -50 );
						SetInsetY( -55 );
						SetInsetWidth( 130 );
						SetInsetHeight( 130 );
					}
					else
					{
						if( ((Screen.width >= 1200) && (Screen.height < 800)) )
						{
							// Only the size changes here; x and y keep their authored values.
							SetInsetWidth( 160 );
							SetInsetHeight( 160 );
						}
						else
						{
							if( ((Screen.width >= 1280) && (Screen.height >= 800)) )
							{
								SetInsetX( 70 );
								SetInsetWidth( 160 );
								SetInsetHeight( 160 );
							}
						}
					}
				}
			}
		}
	}
	
	public virtual void Update(  )
	{
	}
	
	private void SetInsetX( float value )
	{
		// Copy, modify and reassign, because pixelInset returns a Rect struct by value.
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
