/*
 * Counts down to the static start time each fixed step and shows the remaining minutes and seconds
 * as text. A reset request pushes start later, and reaching zero clears the animation, smartphone
 * and zoom flags.
 */
using UnityEngine;

public class timer_skate : MonoBehaviour {
	
		public float horloge ;	
		public int tempoRimanente;
		public static int start = 2;
		public int second = 0;
		public int minut = 0;
		public static bool ResetRequested;
		
		public float calcul;
		
		public void  Start (){
		ResetRequested = false;

		horloge = 2.3f;
		tempoRimanente = 10;
	}
	
	public void  FixedUpdate ()  {
 		// Minutes and seconds come from the previous step's count, before it is recomputed below.
 		minut = tempoRimanente / 60;
		second = tempoRimanente % 60;	
		
		tempoRimanente = (int)(start - Time.time);
		
			if (ResetRequested){
			    
				start = (int)(start + horloge);				
				ResetRequested = false;}	
			
			else
			if (tempoRimanente <= 0)
			{
			start += 1;
			Perso.changeanim = false;
			CameraRelativeControl.AnimSmatphone = false;
			ZoomCamera.focale = false;
			}
			
			else guiText.text = minut + ";" + second;
				   


	}
}
