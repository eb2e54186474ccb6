/*
 * Hides the system cursor, then draws cursorImage at the mouse on each GUI pass, flipping y for
 * GUI's top-left origin.
 */
using UnityEngine;

public class cursor : MonoBehaviour {

	public Texture cursorImage;

	public void Start () {
		

        Screen.showCursor = false;
        
	}
	
	public void OnGUI () {
	
		GUI.depth = -1;
		Vector3 mousepos = Input.mousePosition;
		Rect pos = new Rect(mousepos.x, Screen.height - mousepos.y, cursorImage.width, cursorImage.height);
		GUI.Label(pos, cursorImage);
	}

    public void Main() {
    }

}
