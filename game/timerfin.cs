/*
 * Once collision.memscore is set, shows Timer.temporimanente as minutes and seconds, with the font
 * and label position chosen by screen width.
 */
using UnityEngine;

public class timerfin : MonoBehaviour {

	public Font iphone3 ;
	public Font iphone4;
	public GUIStyle style ;
	public static int temporimanente ;
	public int second= 0;
	public int minut= 0;

public bool finact ;
public int Counter;

public void  Start (){
if (Screen.width < 800) style.font = iphone3;
else style.font = iphone4;
	finact = false;
	}
public void  Update (){
		if (collision.memscore) {
		
		// finact latches the first copy, so later changes to Timer.temporimanente leave the shown
		// time unchanged.
		if (finact == false){
		temporimanente = Timer.temporimanente;
		finact = true;
		}
		
 		// For 125 seconds this gives 2 and 5, shown as "2: 5" without padding.
 		minut = temporimanente / 60;
		second = temporimanente % 60;
		
		guiText.text = minut + ": " + second;
	}
}

public void  OnGUI (){
if (collision.memscore)
		if (Screen.width > 800)
				 GUI.Label(new Rect(Screen.width / 1.86f , Screen.height /1.79f, Screen.width / 2, Screen.height / 3), guiText.text, style);
		else
				 GUI.Label(new Rect(Screen.width / 1.88f , Screen.height /1.8f, Screen.width / 2, Screen.height / 3), guiText.text, style);

}
}
