/*
 * Shows a horizontal slider near the top-right corner and each frame sets its value from the
 * public val field, so the marker follows whatever val holds.
 */
using UnityEngine;

public class scrollbar : MonoBehaviour {
	public  float val;
	private float valeur;
	public float ajout;
	
	private UISprite bar;
	private UISprite playButton;
	public UISlider hSlider;
	
	void Start () {
		
		hSlider = UISlider.create( "perso_parcours.png", "barre_parcours.png", 0, 0, UISliderLayout.Horizontal );
		hSlider.positionFromTopRight(0.05f, 0.08f);
		hSlider.scaleTo(0.00000000001f,new Vector3(1.2f, 1.2f, 1.0f),Easing.Sinusoidal.easeOut ); 
		hSlider.highlightedTouchOffsets = new UIEdgeOffsets( 30, 20, 30, 20 );
		// onChange only logs the new value; the delegate's val parameter hides the field of the
		// same name.
		hSlider.onChange += delegate( UISlider sender, float val ) {
			Debug.Log(val);
		};
		hSlider.value =0 ;

	}
	
	
	// Update is called once per frame
	void Update () {		
		hSlider.value =val ;
		}
	
}
