/*
 * Logs the distance between obj1 and obj2 each frame whenever it exceeds 10 units.
 */
using System;
using UnityEngine;

[Serializable]
public class essaidistance : MonoBehaviour
{
	public Transform obj1;
	
	public Transform obj2;
	
	public virtual void Update(  )
	{
		float distance = Vector3.Distance( obj1.position, obj2.position );
		if( distance > 10f )
		{
			print( "Distance to other: " + distance );
		}
	}
}
