/*
 * Logs each collider the controller hits, and prints "glisse" for Player-tagged hits while moving
 * upward.
 */
using UnityEngine;

public class script : MonoBehaviour {

  public void  OnControllerColliderHit (ControllerColliderHit hit) {
    Debug.Log(hit.gameObject.name);
    if ( hit.gameObject.tag == "Player")
	if (  hit.moveDirection.y > 0.5f)
     print( "glisse");
   }
}
