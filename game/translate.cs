/*
 * Shows a pause panel with a resume button while collision.parche is set, and moves it along x
 * through positionX. It slides left while paused and back right after resume, then parche is
 * cleared.
 */
using UnityEngine;
using System.Collections;

public class translate : MonoBehaviour {
	
	
	
	public Texture2D  ResumeButtonTexture;
    public Texture2D  ReplayButtonTexture;
    public Texture2D   texture;
    public GUIStyle mystyle;
	
   public string[] parchemin;


public int positionX = 600;
public bool retourposition;

public void  newPosX ( int newValue){
		positionX = newValue;
		
		}
		
public void  Start (){

	// iTween calls newPosX with each tween value, so the panel bounces from 600 to 900.
	Hashtable data = new Hashtable();
		data.Add("from", positionX);
		data.Add("to", positionX + 300);
		data.Add("time", 1.0f);
		data.Add("easetype", "easeOutBounce");
		data.Add("onupdatetarget", gameObject);
		data.Add("onupdate", "newPosX");
		iTween.ValueTo(gameObject, data);
    
     

		
}
	
 public void  OnGUI (){

 if (collision.parche)
 	{
	GUI.DrawTexture (new Rect(positionX, 0, Screen.width / 1.5f, Screen.height / 1.5f), texture);
	
	if (GUI.Button(new Rect(positionX + 105, 155, Screen.width/6, Screen.height/6), ResumeButtonTexture, mystyle))
	   {
			 // Resuming clears the pause and question flags and restores normal time scale.
			 CameraRelativeControl.pause = false;
			 collision.questionrandom = false;
			 Time.timeScale = 1;
 			 
	    }
	
	}
	}

 public void  Update (){
 if (collision.parche && CameraRelativeControl.pause)
	{
		// At 1000 pixels per second, a 0.02 second frame moves 20 pixels, and the int cast drops
		// any fraction.
		if (positionX > 150) positionX = (int)(positionX - 1000 * Time.deltaTime);
	}
	

	else if (CameraRelativeControl.pause == false && positionX < 600){
		// Once positionX reaches 600 or more, the final else clears parche, which hides the panel.
		positionX = (int)(positionX + 1000 * Time.deltaTime);
		Time.timeScale = 1;
	}
	
	else collision.parche = false;
}

}
