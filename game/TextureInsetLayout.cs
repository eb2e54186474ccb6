/*
 * Places the banner GUITexture on this object once at startup. It picks its pixelInset from a
 * chain of screen-size brackets, each computing the rectangle from Screen.width and Screen.height
 * with fixed divisors.
 */
using UnityEngine;

[System.Serializable]
public class TextureInsetLayout : MonoBehaviour {
	
	private GUITexture myGUITexture;
	
	/// <summary>
	/// Runs once, so the inset is not recomputed if the screen size changes later.
	/// </summary>
	public virtual void Start (){
		///////texture banniere pub///////						
		myGUITexture = gameObject.GetComponent("GUITexture") as GUITexture;
		
		// The first matching test wins. Widths 855 to 919 pass both the second and third tests and
		// take the second, widths 1136 and 1137 are caught before the 1024 to 1199 cases, and
		// sizes no test covers, such as widths below 800 or from 961 to 1023, fall to the last
		// inset. Example at 1280 by 800: the seventh test matches, giving x = 1280 - 1280/0.674 ≈
		// -619, y = 800 - 800/0.726 ≈ -302, width 182 from integer division, and height ≈ 178.
		if(Screen.width>=800 && Screen.width<854)
			myGUITexture.pixelInset = new Rect (
											(Screen.width-Screen.width/0.713f),				
											Screen.height - Screen.height/0.7f,
											Screen.width/5.8f,
											Screen.height/3.6f					
											);		
		else if(Screen.width>=854 && Screen.width<920)
			myGUITexture.pixelInset = new Rect (
											(Screen.width-Screen.width/0.719f),				
											Screen.height - Screen.height/0.708f,
											Screen.width/5.8f,
											Screen.height/3.6f					
											);		
		else if(Screen.width>854 && Screen.width<=960)
			myGUITexture.pixelInset = new Rect (
											(Screen.width-Screen.width/0.706f),				
											Screen.height - Screen.height/0.704f,
											Screen.width/4.8f,
											Screen.height/3.5f					
											);
		else if(Screen.width>1135 && Screen.width<1138)
			myGUITexture.pixelInset = new Rect (
											(Screen.width-Screen.width/0.706f),				
											Screen.height - Screen.height/0.71f,
											Screen.width/6,
											Screen.height/3.5f					
											);		
		else if(Screen.width>=1024 && Screen.width<1200 && Screen.height<768 )
			myGUITexture.pixelInset = new Rect (
											(Screen.width-Screen.width/0.674f),				
											Screen.height - Screen.height/0.715f,
											Screen.width/6,
											Screen.height/3.5f					
											);
		else if(Screen.width>=1200 && Screen.height<768 )
			myGUITexture.pixelInset = new Rect (
											(Screen.width-Screen.width/0.722f),				
											Screen.height - Screen.height/0.722f,
											Screen.width/7,
											Screen.height/4					
											);
		else if(Screen.width>=1280 && Screen.height>=800 )
			myGUITexture.pixelInset = new Rect (
											(Screen.width-Screen.width/0.674f),				
											Screen.height - Screen.height/0.726f,
											Screen.width/7,
											Screen.height/4.5f					
											);
		else if(Screen.width>=1024 && Screen.width<1200 && Screen.height>=768 )
			myGUITexture.pixelInset = new Rect (
											(Screen.width-Screen.width/0.674f),				
											Screen.height - Screen.height/0.726f,
											Screen.width/6,
											Screen.height/4.5f					
											);
		
		
		else	
			myGUITexture.pixelInset = new Rect (
											(Screen.width-Screen.width/0.694f),				
											Screen.height - Screen.height/0.697f,
											Screen.width/4.35f,
											Screen.height/3.1f					
											);
					///////fin texture banniere pub///////
		
	}
}
