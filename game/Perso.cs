/*
 * Drives the player through a CharacterController. Start keeps one of three character models, sets
 * up its animation clips and, indoors, runs a timed sleep-then-sit intro. Outdoors, FixedUpdate
 * first tests for sliding on steep "glisse" surfaces (flagged by OnControllerColliderHit),
 * otherwise runs camera-relative walking or, when the static changeanim is set, skateboard mode,
 * and always ends by applying gravity and moving. Indoors it instead starts maison every physics
 * step, which starts reprise; together they end the intro and score the netilate action. Static
 * flags such as debut, pause, saut and speed are shared with other scripts.
 */
using UnityEngine;
using System.Collections;

public class Perso : MonoBehaviour
 {
	public GameObject Reouven;
	public GameObject[] character;
	/// <summary>
	/// In Start, 1 keeps character[1], any other positive value keeps character[2], and zero or
	/// below keeps character[0] with Reouven left as assigned.
	/// </summary>
	static public int choixcharacter;
	public int characterselect;
	
	public float rotationSpeed = 50.0F;
	
	public Vector3 moveDirection = Vector3.zero;
	
	public float rotate = 90;
	public float yRotation = 180;

	static public float speed = 6.0f;

	static public float gravity = 20.0F;
	
	
	public AudioClip[] sound;
	
	
	public Transform targetTransform;
	public bool faceForward = false; 
	
	
	
	/// <summary>
	/// Jump request from outside input; each branch that honours it clears it, so one request gives
	/// one jump.
	/// </summary>
	static public bool saut;
	
	public CharacterController controller;

	public GameObject Skate;
	
	
	/// <summary>
	/// Selects skate mode over walking in FixedUpdate; the pause, debut and slide branches clear
	/// it.
	/// </summary>
	static public bool changeanim;
	
	
	static public bool pause;
	static public bool debut;
	static public float jumpSpeed = 4.0f;
	
	public float slideSpeed = 0;  //vitesse de la glissade
	public float angleForSlide = 30; //angle d:inclinaison de la pente a partir duquel on glisse
	public float cosSlideAngle; 
	
	public bool acte ;
	
	public bool dortreouven;
	public bool bonnereponse;
	static public bool assireouven;
	static public bool assigui;

	private bool movingBack;
	private bool isMoving;
	private float verticalSpeed;
	private Vector3 inAirVelocity = Vector3.zero;
	private float lockCameraTimer;
	/// <summary>
	/// Reflects only the last controller hit: true after touching a "glisse"-tagged collider, false
	/// after anything else.
	/// </summary>
	private bool glisse;
	private Vector3 contactPoint;
	private float slideLimit;

	public IEnumerator Start() {
	  	
	  	if(choixcharacter > 0)
	  	{
	  		if(choixcharacter == 1)
	  		{
	  			Reouven = character[1];
	  			
				Object.Destroy( character[0].gameObject);
				Object.Destroy( character[2].gameObject);
	  		}
	  		else
	  		{
	  			Reouven = character[2];	  			
				Object.Destroy( character[0].gameObject);
				Object.Destroy( character[1].gameObject);
	  		}
	  		buttonouvre.characchoix = true;
			GameObject Player = GameObject.Find ("Reouven");
			Transform cubenetilate = GameObject.FindWithTag ("startpoint1").transform;
			cubenetilate.transform.position = new Vector3(-0.03083523f, 19.9894f, -38.702f);
		  	
	  	}
	  	else
	  	{
	  	Object.Destroy( character[1].gameObject);
			Object.Destroy( character[2].gameObject);
	  	  			
	  	}
	  	Reouven.animation.Stop();
		AnimationState assi = Reouven.animation["reouven_assi"];
		assi.wrapMode = WrapMode.PingPong;
		AnimationState dort = Reouven.animation["dormir"];
		dort.wrapMode = WrapMode.PingPong;
		AnimationState netilate = Reouven.animation["netilate"];
		netilate.wrapMode = WrapMode.Once;
		AnimationState jump = Reouven.animation["jump"];
		jump.wrapMode = WrapMode.Once;
		AnimationState idle = Reouven.animation["idle"];
		idle.wrapMode = WrapMode.PingPong;
		AnimationState walk = Reouven.animation["walk"];
		walk.wrapMode = WrapMode.Loop;
		AnimationState marche = Reouven.animation["marche"];
		marche.wrapMode = WrapMode.Loop;
		AnimationState skete = Reouven.animation["reouven_skete"];
		skete.wrapMode = WrapMode.PingPong;
  		if(!varmaison.maison)controller.radius = 0.3f;
		pause= false;
		// Outdoors the player has control at once; the bedroom branch below raises debut for its intro.
		debut = false;
		Skate.active = false;
		changeanim = false;
		glisse = false;
		// jump and netilate sit on layer 1, above the rest on -1, so cross-fading walk or idle
		// does not fade them out.
		walk.layer = -1;
		jump.layer = 1;
		idle.layer = -1;
		skete.layer	 = -1;
		marche.layer = -1;
		netilate.layer = 1;
		dort.layer = -1;
		assi.layer = -1;
		dortreouven = false;
		if(varmaison.maison)
	    {
			
	    	dortreouven = true;
			debut = true;
	    	// For 8 seconds maison shows the dormir clip; then assireouven moves it to the sitting
	    	// branch, and 4 seconds later assigui is raised.
	    	yield return new WaitForSeconds(8);
	    	dortreouven = false;
	   		assireouven = true;
	  		Reouven.animation.CrossFade("reouven_assi");
	  		yield return new WaitForSeconds(4);
	  		assigui = true;
	  		
	  		
	  		
	    }
	}
  	 public void OnControllerColliderHit(ControllerColliderHit hit) {
  	 	
      	if(hit.gameObject.tag == "glisse")
      	{
      		
      		glisse = true;
  	 	Skate.active = false;
  	 	contactPoint = hit.point;
  	 	}
  	 	else
  	 	{
  	 		glisse = false;
  	 	}
     	 }
     	 
     	 
     	 
     	 
     	 public void FixedUpdate() {
     	 	
  CharacterController controlleglisse = (CharacterController)GetComponent(typeof(CharacterController));
  RaycastHit hitInfo;
  hitInfo = new RaycastHit();
		float cosAngle = 0;
		bool ok = false;
		
		float moveDistance=0;
		
  	 	// Probes 1 unit straight down; cosAngle is the cosine of the slope under the body, 1 on
  	 	// flat ground.
  	 	if(Physics.Raycast(transform.position, -Vector3.up, out hitInfo, 1))
		{
		// With angleForSlide at 30 this is about 0.866, so only slopes steeper than 30 degrees
		// give cosAngle <= cosSlideAngle.
		cosSlideAngle = Mathf.Cos(angleForSlide  * Mathf.Deg2Rad);
		cosAngle = Vector3.Dot(Vector3.up, hitInfo.normal);
		

		if(glisse)
		{
		print(cosAngle);
		
		if(cosAngle <= cosSlideAngle)
		{
			controlleglisse.radius = 0.18f;
			controlleglisse.height = 0.55f;
		  	 	// slideSpeed gains 1 per step while at most 10, so it tops out at 11.
		  	 	if(slideSpeed > 10)
		  	 	{
		  	 		
		  	 	}
		  	 	else
		  	 	{
		  	 	slideSpeed = slideSpeed +1;
		  	 	}
		  	 	Reouven.animation.CrossFade ("idle");
		  	 	ok = true;
		  	 	// Distance grows with steepness: at 45 degrees cosAngle is about 0.707, so
		  	 	// slideSpeed 5 gives 5 * 0.293, about 1.46.
		  	 	moveDistance = slideSpeed * (1 - cosAngle);
		  	 	// Negating the normal's y keeps its horizontal part, which points downhill, and
		  	 	// turns it downward.
		  	 	moveDirection = new Vector3(hitInfo.normal.x, -hitInfo.normal.y, hitInfo.normal.z);
		  	 	moveDirection = moveDirection.normalized;
		  	 	moveDirection *= moveDistance;
		  	 	changeanim =false;
				
			}
	
		}
		
		}
		else
		
		if(Physics.Raycast(contactPoint + Vector3.up, -Vector3.up, out hitInfo))
		{
		// Reached when nothing lies within 1 unit below; this ray starts 1 unit above the last
		// glisse contact and has no length limit.
		cosSlideAngle = Mathf.Cos(angleForSlide * Mathf.Deg2Rad);
		cosAngle = Vector3.Dot(Vector3.up, hitInfo.normal);
		
		if(glisse && Vector3.Angle(hitInfo.normal, Vector3.up) > slideLimit)
		{
		print(cosAngle);
		
		if(cosAngle <= cosSlideAngle)
		{
			controlleglisse.radius = 0.28f;
			controlleglisse.height = 0.55f;
		  	 	if(slideSpeed > 20)
		  	 	{
		  	 		
		  	 	}
		  	 	else
		  	 	{
		  	 	slideSpeed = slideSpeed +1;
		  	 	}
		  	 	Reouven.animation.CrossFade ("idle");
		  	 	ok = true;
		  	 	moveDistance = slideSpeed * (1 - cosAngle);
		  	 	Vector3 normal = hitInfo.normal;
		  	 	moveDirection = new Vector3(hitInfo.normal.x, -hitInfo.normal.y, hitInfo.normal.z);
		  	 	// OrthoNormalize makes moveDirection unit length and perpendicular to the normal,
		  	 	// so the slide follows the surface at slideSpeed, which here caps at 21.
		  	 	Vector3.OrthoNormalize (ref normal, ref moveDirection);
		  	 	Vector3.OrthoNormalize (ref normal, ref moveDirection);
		  	 	moveDirection*=slideSpeed;
		  	 	changeanim =false;
			}
			}
			
			}
		
			if(varmaison.maison == false)
			{
				// During pause or the intro only the idle pose changes; gravity and Move at the
				// end of this block still run.
				if(pause || debut)
				{
				
	  	 	Reouven.animation.CrossFade ("idle");
	  	 	Skate.active = false;
	  	 	changeanim =false;
				}
					else
					if(!glisse || cosAngle > cosSlideAngle)
					{
		  	
		  		 	if(!ok && !pause || !ok && !debut)
		  		 	{
		  		 		if(controlleglisse.isGrounded)
		  		 		{
		  		 			slideSpeed = 0.5f;
	  	 	Vector3 movement = moveDirection * speed + new Vector3 (0, verticalSpeed, 0) + inAirVelocity;
	  	 	movement *= Time.deltaTime;
	  	 	 if(pause == false)
	  	 	 {
		  	float v = Input.GetAxisRaw ("Vertical");
		  	float h = Input.GetAxisRaw ("Horizontal");
		  	Vector3 xzMove = movement;
		  	xzMove.y = 0;
		  	// movement only sets facing: the body turns toward the horizontal part of the current
		  	// velocity when it is not tiny.
		  	if (xzMove.sqrMagnitude > 0.001f)
		  	transform.rotation = Quaternion.LookRotation (xzMove);

		  		 			if(changeanim == false)
		  		 			{
		  	if(v < -0.2f) movingBack = true; else movingBack = false;
		  	
	  		bool wasMoving = isMoving;
		  	isMoving = Mathf.Abs (h) > 0.1f || Mathf.Abs (v) > 0.1f;
		  	lockCameraTimer += Time.deltaTime;
		  	if (isMoving != wasMoving) lockCameraTimer = 0;
		  		
		  		 			jumpSpeed = 6.0f;
		  		 			gravity = 18.0f;
		  		 			// Speed left over from skating shrinks by 10% per step with no
		  		 			// steering; from 9.2 it takes 12 steps, since 9.2 * 0.9^12 is about
		  		 			// 2.6.
		  		 			if(speed > 2.8f)
		  		 			{
		  		 			speed *=0.9f;
		  		 			}
		  		 			else
		  		 			if(speed <= 2.8f)
		  		 			{
		    			Transform cameraTransform = Camera.main.transform;
		   				Vector3 forward = cameraTransform.TransformDirection(Vector3.forward);
		    			forward.y = 0;
		    			forward = forward.normalized;
		    			// right is forward turned 90 degrees clockwise about y, so h and v map
		    			// onto camera-relative ground axes.
		    			Vector3 right = new Vector3(forward.z, 0, -forward.x);
		    			
		    			Vector3 targetDirection = h * right + v * forward;

		    			
		    			// Turns the heading toward the input by at most rotationSpeed degrees per
		    			// second, 1 degree per 0.02 s step at 50, then resets its length.
		    			moveDirection = Vector3.RotateTowards(moveDirection, targetDirection, rotationSpeed * Mathf.Deg2Rad * Time.deltaTime, 1000);
		    			moveDirection = moveDirection.normalized;
		    			// Scaling twice gives a length of speed squared: 2.2 * 2.2 = 4.84 units
		    			// per second while walking.
		    			moveDirection *= speed;
		    			moveDirection *= speed;
						
						Skate.active = false;
		   			
		    			ZoomCamera.focale = false;

				
				
			
   				if (Input.GetAxis("Vertical")!=0|| Input.GetAxis("Horizontal")!=0)
   				{
					
   					Reouven.animation.CrossFade ("walk");
   					
					
					controlleglisse.radius = 0.31f;
					speed = 2.2f;
				
   				}
  				else  
  				{
  						 
		
   					Reouven.animation.CrossFade ("idle");
   				}
   				


   			

				
				
  				if (Input.GetButton ("Jump") ||  saut || Input.GetButtonDown("360_AButton") || Input.GetButton ("360_AButton") )
				{


					// jumpSpeed is 6 here; gravity 18 removes 0.36 per 0.02 s step, so the rise
					// lasts about 17 steps.
					moveDirection.y = jumpSpeed;
					Reouven.animation.CrossFade ("jump");
					saut = false;

   
				}
				}
				}
				else
				if(changeanim)
				{
				Reouven.animation.CrossFade ("reouven_skete");
				controlleglisse.radius = 0.45f;
				
				Skate.active = true;
				if(controlleglisse.isGrounded)
				{
				// While grounded speed grows 43% per step until it passes 9: 2.2, 3.15, 4.50,
				// 6.43, 9.20, then holds.
				if(speed > 9.0f)
				{
				}
				else
				{
					speed *=1.43f;	
				}
				
					
				float rotationangle = Input.GetAxisRaw("Horizontal") * rotationSpeed;
                transform.Rotate(0, 0.5f *rotationangle * Time.deltaTime, 0);
                moveDirection = transform.TransformDirection(new Vector3(0, 0, speed));
                
                if (Input.GetButton ("Jump") || saut)
                {
                
				moveDirection.y = jumpSpeed;
				Reouven.animation.CrossFade ("jump");
				saut = false;
				
				}

                
				if (Input.GetButton ("Jump") ||  saut ||  Input.GetButton("360_AButton"))
				{


					moveDirection.y = jumpSpeed;
					Reouven.animation.CrossFade ("reouven_skete");
					saut = false;


				}
               
                
			

				}
				}
		
				}
				}
					}
					}
			// Gravity builds downward speed every outdoor step, even while paused or sliding, and
			// Move applies it scaled by the step time.
			moveDirection.y -= gravity * Time.deltaTime;

			controlleglisse.Move(moveDirection * Time.deltaTime);
			
	  	 	}
	  	 	else
	  	 	{
	  	 	// A new maison coroutine starts on every indoor physics step, so several of them and
	  	 	// their reprise calls can be waiting at once.
	  	 	StartCoroutine(maison());
	  	 	}
	  	 	
	  	 	}
  	 
  	 
  	 
  	 public IEnumerator reprise () {
  	 	
  	 	// Ends the intro 11 seconds after control is handed back; each call started during that
  	 	// wait clears debut on its own timer.
  	 	if(cameraniveau0.reprisecontrole && !acte && debut)
  	 	{
  	 	yield return new WaitForSeconds(11);
  	 	debut = false;
  	 	}
  	 	
  	 	// bonnereponse is raised by maison's netilate branch and cleared here, so each answer
  	 	// scores once, after the intro.
  	 	if(bonnereponse && !debut && varmaison.maison)
  	 	{
  	 	audio.PlayOneShot(sound [1]);
  	 	score.ajoutscore = true;
  	 	bonnereponse = false;
  	 	}
  	 }
  	 
  	 
  	 
  	 public IEnumerator maison () {
  	 
  	 	Vector3 movement;
  	StartCoroutine(reprise());
 
		speed = 0.6f;
				     	 	controller.radius = 0.08f;
				controller.height = 0.55f;
		
		
        // The yield here also delays this call's movement and gravity below by 11 seconds. Only
        // the first call to wake hands control back; the later ones stop, since the calls of the
        // steps after it move the player.
        if(cameraniveau0.reprisecontrole && !acte)
  	 	{
	  	yield return new WaitForSeconds(11);
	  	if(acte) yield break;
        buttonouvre.bouge= true;
  	 	acte = true;
  	 	}
  	 	else
  	 	if(varmaison.maison && debut && !dortreouven && !assireouven)
  	 	{
  	 	Reouven.animation.CrossFade ("idle");
  	 	cameraniveau0.reprisecontrole = true;
  	 	}
  	 	
  	 	if(debut && dortreouven && !assireouven)
  	 	{
	   		Reouven.animation.CrossFade ("dormir");
	  	}
	  	else
	  	if(cameraniveau0.netilatyadaim)
	  	{
	  	
	  	 
	  	 
	  	 Reouven.animation.CrossFade ("netilate");
	  	 audio.PlayOneShot(sound [0]);
	  	 bonnereponse = true;
	  	 cameraniveau0.netilatyadaim = false;
	  	 
	  	 
	  	 
	  	 }
	  	 	else
	  	 	if(debut && !dortreouven && assireouven)
  	 	{
	   		Reouven.animation.CrossFade ("reouven_assi");
	  	 // While sitting during the intro, each call snaps the player back to startpoint1 and
	  	 // faces a fixed point.
	  	 GameObject Player = GameObject.Find ("Reouven");
			Transform startpoint1 = GameObject.FindWithTag ("startpoint1").transform;
			Player.transform.position = startpoint1.position;
	  	 transform.LookAt(new Vector3(2, 21.08995f, 41.14362f));
	  	}
	  	
	  	 
	  	 movement = moveDirection * speed + new Vector3 (0, verticalSpeed, 0) + inAirVelocity;
	  	 movement *= Time.deltaTime;
	  	 if(debut == false)
	  	 {
	  	 if(controller.isGrounded)
		  		 		{
	  	 	
	  	 	
		  	float v = Input.GetAxisRaw ("Vertical");
		  	float h = Input.GetAxisRaw ("Horizontal");
		  	
		  	Vector3 xzMove = movement;
		  	xzMove.y = 0;
		  	// This threshold is lower than outdoors because indoor motion is tiny: 0.36 * 0.6 *
		  	// 0.02 is about 0.0043, whose square 0.0000187 is below 0.001.
		  	if (xzMove.sqrMagnitude > 0.000001f)
		  	transform.rotation = Quaternion.LookRotation (xzMove);
		  	if(v < -0.2f) movingBack = true; else movingBack = false;
		  	
	  		
	  		
		  	bool wasMoving = isMoving;
		  	isMoving = Mathf.Abs (h) > 0.1f || Mathf.Abs (v) > 0.1f;
		  	lockCameraTimer += Time.deltaTime;
		  	if (isMoving != wasMoving) lockCameraTimer = 0;
		  		
		  

		  		 			
		  		 			
		  		 			gravity = 20.0f;
		    			Transform cameraTransform = Camera.main.transform;
		   				Vector3 forward = cameraTransform.TransformDirection(Vector3.forward);
		    			forward.y = 0;
		    			forward = forward.normalized;
		    			Vector3 right = new Vector3(forward.z, 0, -forward.x);
		    			
		    			Vector3 targetDirection = h * right + v * forward;

		    			
		    			// The heading snaps to the input at once, and speed squared gives 0.6 *
		    			// 0.6 = 0.36 units per second.
		    			moveDirection = targetDirection.normalized;
		    			
		    			moveDirection *= speed;
		    			moveDirection *= speed;
						Skate.active = false;
		   			
		    			ZoomCamera.focale = false;

				
				
			
   				if (Input.GetAxis("Vertical")!=0|| Input.GetAxis("Horizontal")!=0)
   				{
   					
   					Reouven.animation.CrossFade ("marche");
					buttonouvre.debutchambre = false;
					
					
				
				
   				}
  				else  
  				{
   					Reouven.animation.CrossFade ("idle");
   					
   				}
   				


   			

				
				
  				
				}
	  	 }

			// Gravity and Move still run during the intro, so the player settles onto the floor.
			moveDirection.y -= gravity * Time.deltaTime;

			controller.Move(moveDirection * Time.deltaTime);
  	 	}
  	 	
  	 
	public void Main(){
		controller = (CharacterController)GetComponent(typeof(CharacterController));	

	}
} 
