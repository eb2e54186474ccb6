/*
 * Each physics step, stores obj1's distance to items 0 through 34 and spins any item nearer than
 * 10 units about z.
 */
using UnityEngine;

public class Distancetimer : MonoBehaviour {

	public Transform obj1;
	public Transform[] item;
	public int i;
	public float[] distances;

	
	public void FixedUpdate () {
	
	i = 0;
	while(i <=34)
	{
	
	distances[i] = Vector3.Distance(obj1.position, item[i].position);
	
	
	if(distances[i] < 10){
	
	item[i].transform.Rotate(0, 0, 60 * Time.deltaTime);
	
	}
	
	
	
	i++;
	}
	
	
	
	
	}

	public void Main() {
	}
}
