/*
 * Adds the time-score sprite through the first UI toolkit, then places and scales it near the
 * top-left corner according to the screen width.
 */
using UnityEngine;

[ System.Serializable]
public class TimeScoreButton : MonoBehaviour {

public float val;
public UISprite button;

void Start () {
	
		button=UI.firstToolkit.addSprite("time-score.png",0,0,10);
		
		// A width of exactly 800 passes neither this test nor the 1600 test, so it takes the small
		// layout in the last branch.
		if (Screen.width>800 && Screen.width<1600 )
		{button.positionFromTopLeft(0.02f, 0.005f);
		button.scaleTo(0.00000000001f, new Vector3(1, 1, 0.9f), Easing.Sinusoidal.easeOut);}
		
		else if  (Screen.width>=1600)
		{button.positionFromTopLeft(0.017f, 0.005f);
		button.scaleTo(0.00000000001f, new Vector3(1f, 1f, 0.9f), Easing.Sinusoidal.easeOut);}
	
		else {
		button.positionFromTopLeft(0.03f, 0.02f);
		button.scaleTo(0.00000000001f, new Vector3(0.6f, 0.6f, 0.6f), Easing.Sinusoidal.easeOut);}
		
}




void Update () {

}
}
