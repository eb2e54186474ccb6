/*
 * Moves this object through its CharacterController using the vertical axis and turns the Radeau
 * object using the horizontal axis. Both happen only while the static flag script is true, and
 * Start clears that flag.
 */
using UnityEngine;

[ System.Serializable]

[RequireComponent(typeof(CharacterController))]
public class barque_controller : MonoBehaviour {

public GameObject Radeau;
public float speed = 4.0f;
public float jumpSpeed = 8.0f;
public float gravity = 20.0f;
public float rotationSpeed = 50;
private Vector3 moveDirection = Vector3.zero;
public float rotate=90;
public float yRotation=180;
public AudioClip otherClip;
static public bool script=false;
void Start(){

    audio.clip= otherClip;
	audio.Stop();
	script=false;
	}
	void FixedUpdate() {
		CharacterController characterController;
   		characterController = (CharacterController)GetComponent(typeof(CharacterController)); 
   		if (script==true)
   		{
		//calcul du vecteur de déplacement
		moveDirection = new Vector3(0, 0, Input.GetAxisRaw("Vertical"));
        moveDirection = transform.TransformDirection(moveDirection);
        // moveDirection is rebuilt every step, so gravity never accumulates: with the default 20
        // and a 0.02 step, y is -0.4 before Move scales it again by the step.
        moveDirection *= speed;
        if (Input.GetKeyDown(KeyCode.UpArrow)){
        audio.clip= otherClip;
	audio.Play();}
        // rotation en fonction de l'axe horizontal
   		float rotationangle = Input.GetAxisRaw("Horizontal") * rotationSpeed;
       
        // Full horizontal input with rotationSpeed 50 turns Radeau 1 degree per 0.02 step.
        Radeau.transform.Rotate(0, rotationangle*Time.deltaTime, 0);

        //gravité
        moveDirection.y-= gravity * Time.deltaTime;
		

        //déplacement effectif du personnage
        characterController.Move(moveDirection * Time.deltaTime);
       
        }
	}

}
