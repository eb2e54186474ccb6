/*
 * Moves the object sideways with the Horizontal axis at up to 20 units per second, keeping world x
 * within -10 to 10.
 */
using UnityEngine;

public class valeur_deplacement : MonoBehaviour {
public void  Update (){
		  var hDeplacement   = Input.GetAxis("Horizontal") * Time.deltaTime * 20;
		  transform.Translate (hDeplacement, 0, 0);
		  Vector3 position = transform.position;
		  position.x = Mathf.Clamp ( transform.position.x , -10 ,10);
		  transform.position = position;
		}
}
