/*
 * Each frame, shows score.oldScore as text on the attached GUIText.
 */
using UnityEngine;

public class scoretab2 : MonoBehaviour {

	public void  Update (){
		guiText.text = score.oldScore.ToString();
	}
}
