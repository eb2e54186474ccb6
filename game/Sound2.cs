/*
 * Repeats the alarm clip while Timer.temporimanente is below 30, restarting it every
 * Timer.audioStepLength seconds. Otherwise it stops the clip and checks again on the next frame.
 */
using UnityEngine;
using System.Collections;

public class Sound2 : MonoBehaviour{

    public AudioClip alarme;

    public virtual IEnumerator Start()
    {
        while (true) {
            if (Timer.temporimanente<30) { 
                audio.clip=alarme;
                audio.Play();
                yield return new WaitForSeconds(Timer.audioStepLength);
                
            } else {
                audio.Stop();
                yield return null;
            }
        }
    }
	
    public virtual void Update(){
	   
    }





}
