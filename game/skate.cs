using UnityEngine;

public class skate : MonoBehaviour {
	
	
	public void  Start (){
// The animation flag is reset at scene start because it is static and keeps its value across
// loads.
Perso.changeanim = false;	
	
	
	}
	
	public void  Update (){
		// Read each frame: a fixed step does not run every frame, so it could miss the press.
		if (Input.GetKeyDown(KeyCode.N))Perso.changeanim = true;
		
	}
}
