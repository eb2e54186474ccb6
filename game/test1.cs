using UnityEngine;

public class test1 : MonoBehaviour {

	// Use this for initialization
	public void Start () {

	}
	
	// Update is called once per frame
	public void  Update (){
		
	}
}
