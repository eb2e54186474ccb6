/*
 * Prints a fixed debug message whenever this object enters a trigger whose GameObject is named
 * collision.
 */
using System;
using UnityEngine;

[Serializable]
public class CrashDetector : MonoBehaviour
{
	public virtual void OnCollisionEnter( Collision collision )
	{
	}
		
	public virtual void Start(  )
	{
	}
	
	public virtual void OnTriggerEnter( Collider other )
	{
		if( other.gameObject.name == "collision" )
		{
			print( "creve" );
		}
	}
}
