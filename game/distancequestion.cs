/*
 * Moves a question marker through PosQuestion whenever another class sets suprtableau, and spins
 * it while obj1 is within 10 units.
 */
using System;
using UnityEngine;

[Serializable]
public class distancequestion : MonoBehaviour
{
	public Transform obj1;
	
	public Transform question;
	
	public GameObject questions;
	
	public Vector3[] PosQuestion;
	
	[NonSerialized]
	public static bool suprtableau;
	
	[NonSerialized]
	public static int QuestionIndex;
	
	public virtual void Start(  )
	{
		QuestionIndex = 0;
		suprtableau = false;
	}
	
	public virtual void Update(  )
	{
		if( suprtableau )
		{
			// The index is incremented before use, so the first move goes to PosQuestion[1];
			// stepping past the last entry throws.
			QuestionIndex++;
			transform.position = PosQuestion[QuestionIndex];
			suprtableau = false;
		}
	}
	
	public virtual void FixedUpdate(  )
	{
		float distance = Vector3.Distance( obj1.position, question.position );
		if( distance < 10f )
		{
			// Inside FixedUpdate, Time.deltaTime is the fixed step, so at 0.02 s the marker turns
			// 1.8° per step.
			transform.Rotate( 0, -90 * Time.deltaTime, 0 );
		}
	}
}
