using UnityEngine;

public class skate : MonoBehaviour {
	
	
	public void  Start (){
// The animation flag is reset at scene start because it is static and keeps its value across
// loads.
Perso.changeanim = false;	
	
	
	}
	
	public void  FixedUpdate (){
		// GetKeyDown inside FixedUpdate can miss presses, because fixed steps do not run every
		// frame.
		if (Input.GetKeyDown(KeyCode.N))Perso.changeanim = true;
		
	}
}
