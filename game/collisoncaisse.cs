/*
 * Tracks contact with triggers tagged collision by toggling CameraRelativeControl.collisioncaisse,
 * and every frame moves the object tagged collider onto centrecollider.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class collisoncaisse : MonoBehaviour
{
	public virtual void OnTriggerEnter( Collider other )
	{
		if( other.gameObject.tag == "collision" )
		{
			CameraRelativeControl.collisioncaisse = true;
			print( CameraRelativeControl.collisioncaisse );
		}
	}
	
	public virtual IEnumerator OnTriggerExit( Collider other )
	{
		if( other.gameObject.tag == "collision" )
		{
			CameraRelativeControl.collisioncaisse = false;
			// The flag clears at once on exit, and inAirMultiplier is set to zero 0.3 s later.
			yield return new WaitForSeconds( 0.3f );
			CameraRelativeControl.inAirMultiplier = 0;
		}
	}
	
	public virtual void Update(  )
	{
		// Both lookups run every frame and throw if either object is missing.
		Transform centrecollider = GameObject.Find( "centrecollider" ).transform;
		Transform caissecollider = GameObject.FindWithTag( "collider" ).transform;
		caissecollider.transform.position = centrecollider.position;
	}
}
