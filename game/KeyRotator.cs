using UnityEngine;

public class KeyRotator : MonoBehaviour {
	
	
	
	// Use this for initialization
	public void Start () {

	}
	
	// Update is called once per frame
	public void  Update (){
		// Each key press turns the object by exactly 90 degrees around the world-up axis.
		if (Input.GetKeyDown("g")) transform.Rotate (Vector3.up * - 90);
		if (Input.GetKeyDown("h")) transform.Rotate (Vector3.up * 90);
		
	}
	
}
