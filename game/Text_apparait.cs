/*
 * Shows the GUITexture at start, then each physics step hides it while barque_controller.script is
 * true and shows it otherwise.
 */
using UnityEngine;

public class Text_apparait : MonoBehaviour {

	public GUITexture apparait;

	// Use this for initialization
	public virtual void Start () {
		apparait.enabled = true;

			}
	
	public virtual void FixedUpdate () {


			if (barque_controller.script==true) {
			apparait.enabled =  false;
			}else{
			apparait.enabled = true;
			}



	}





}
