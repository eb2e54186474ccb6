/*
 * Plays footstep clips through the Score object's AudioSource while the character walks. Start
 * runs as an endless coroutine. When CameraRelativeControl.AnimSmatphone is false and the
 * controller is grounded and moving faster than 0.3, it plays a random walk clip and waits one
 * step. Otherwise it stops the audio and checks again on the next frame.
 */
using UnityEngine;
using System;

public class Sound1 : MonoBehaviour {

    public float audioStepLength;
    public AudioClip[] walkSounds;
    public GameObject Score;
    public int ClipIndex;
    public AudioClip[] Sketesound;

    public Sound1(){
        // Unity's serialized inspector values replace this default after construction.
        audioStepLength=0.3f;

    }





    public virtual System.Collections.IEnumerator Start () {
        CharacterController  controller = (CharacterController) GetComponent(typeof(CharacterController));
        while(true){
            if (!CameraRelativeControl.AnimSmatphone && controller.isGrounded && controller.velocity.magnitude > 0.3f) {

                // Every step waits 0.3 seconds, whatever audioStepLength held before.
                audioStepLength= 0.3f;
                Score.audio.clip=walkSounds[UnityEngine.Random.Range(0,walkSounds.Length)];
                Score.audio.Play();
                yield return new WaitForSeconds(audioStepLength);

            } else {
                Score.audio.Stop();
                yield return null;
            }
        }
    }





}
