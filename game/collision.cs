/*
 * Handles the player's trigger contacts. Each trigger's tag or name selects a reaction: it plays a
 * clip from sound, spawns a particle clone, hides or destroys the trigger, and raises static flags
 * on other classes such as Perso, CameraRelativeControl, rotatecamera, reponses and score.
 * OnTriggerEnter runs as a coroutine, so a branch that waits delays the rest of that method.
 * FixedUpdate keeps the newest clone on the centreperso object. The static fields here are shared
 * across instances and scenes, and Start clears several of them.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class collision : MonoBehaviour
{
	public GameObject texttrophe;
	
	public GameObject particule;
	
	public Transform fleche;
	
	[NonSerialized]
	public static bool memscore;
	
	public string levelToLoad;
	
	[NonSerialized]
	public static int random;
	
	[NonSerialized]
	public static int indice;
	
	[NonSerialized]
	public static bool questionrandom;
	
	[NonSerialized]
	public static bool parche;
	
	/// <summary>
	/// Indexed up to 10 below, so the array needs at least eleven clips.
	/// </summary>
	public AudioClip[] sound;
	
	public GameObject questionitem;
	
	[NonSerialized]
	public static int question1;
	
	[NonSerialized]
	public static int question2;
	
	[NonSerialized]
	public static int question3;
	
	[NonSerialized]
	public static int question4;
	
	[NonSerialized]
	public static int question5;
	
	[NonSerialized]
	public static int question6;
	
	[NonSerialized]
	public static int question7;
	
	[NonSerialized]
	public static int question8;
	
	[NonSerialized]
	public static int question9;
	
	[NonSerialized]
	public static int question10;
	
	[NonSerialized]
	public static bool faux;
	
	[NonSerialized]
	public static bool tremplin;
	
	[NonSerialized]
	public static bool effacequestion;
	
	public int SpareCount;
	
	public CharacterController controller;
	
	[NonSerialized]
	public static bool activeparche;
	
	[NonSerialized]
	public static bool choixreponse;
	
	[NonSerialized]
	public static bool grandsaut;
	
	public GameObject parcheminitem;
	
	public GameObject clone;
	
	public GameObject[] ponts;
	
	[NonSerialized]
	public static bool apparticule;

	/// <summary>
	/// Seconds that apparticule stays true after a pickup; the trophy text stays visible one second
	/// longer.
	/// </summary>
	public float tpsparticule;
		
	static collision(  )
	{
	}
	
	public virtual void Start(  )
	{
		// Static fields survive a scene reload in Unity, so these are cleared each time this
		// component starts.
		apparticule = false;
		Perso.changeanim = false;
		memscore = false;
		questionrandom = false;
		controller = (CharacterController) GetComponent( typeof(CharacterController) );
	}
	
	/// <summary>
	/// The groups of checks below run in sequence, each independent of the others, so one trigger
	/// can match one case in each group. A branch that yields postpones all later groups until its
	/// wait ends.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter( Collider other )
	{
		if( other.gameObject.name == "fleche_direction_stade" )
		{
			// Switches the guide arrow's target from the stadium to destination 7. The trigger is
			// destroyed so this runs only once.
			reponses.destinationstade = false;
			reponses.destination7 = true;
			UnityEngine.Object.Destroy( other.gameObject );
		}
		if( other.gameObject.tag == "tremplingrandsaut" )
		{
			// Jump pads only act in skate mode, which the skate branch below turns on.
			if( Perso.changeanim || CameraRelativeControl.AnimSmatphone )
			{
				// Big pad values are gravity 16 and jump speed 9, against 19 and 8 for the plain
				// pad. grandsaut stays set until OnTriggerExit leaves the pad.
				CameraRelativeControl.jumpSpeed = 16;
				grandsaut = true;
				Perso.gravity = 16;
				Perso.jumpSpeed = 9f;
				CameraRelativeControl.sketesautphone = true;
				Perso.saut = true;
			}
		}
		else
		{
			if( other.gameObject.tag == "tremplin" )
			{
				if( Perso.changeanim || CameraRelativeControl.AnimSmatphone )
				{
					Perso.gravity = 19;
					Perso.jumpSpeed = 8;
					CameraRelativeControl.sketesautphone = true;
					Perso.saut = true;
				}
			}
		}
		if( other.gameObject.name == "active-bus" )
		{
			// Boarding the bus ends skate mode, sets the bus flags on rotatecamera and courbe, and
			// shows questionitem. The trigger is destroyed so this runs only once.
			Perso.changeanim = false;
			CameraRelativeControl.AnimSmatphone = false;
			rotatecamera.tournebus = true;
			courbe.activebus = true;
			questionitem.active = true;
			audio.PlayOneShot( sound[4] );
			UnityEngine.Object.Destroy( other.gameObject );
		}
		else
		{
			GameObject Player;
			if( other.gameObject.tag == "horloge" )
			{
				Player = GameObject.Find( "centreperso" );
				// The particle clone spawns at centreperso, and FixedUpdate then keeps it there.
				clone = (GameObject) UnityEngine.Object.Instantiate( particule, Player.transform.position, Player.transform.rotation );
				Timer.addition = true;
				if( other.gameObject != null )
				{
					apparticule = true;
					// Disabling the collider and renderer hides the pickup and stops it from
					// triggering again, while the object itself stays in the scene.
					other.enabled = false;
					other.renderer.enabled = false;
					audio.PlayOneShot( sound[0] );
					// Everything after this point, including the end checks and the camera checks,
					// runs only after tpsparticule seconds.
					yield return new WaitForSeconds( tpsparticule );
					apparticule = false;
				}
			}
			else
			{
				if( other.gameObject.tag == "skate" )
				{
					// Turns on skate mode, which the jump pads above require, and asks timer_skate
					// to reset.
					Perso.changeanim = true;
					CameraRelativeControl.AnimSmatphone = true;
					timer_skate.ResetRequested = true;
					ZoomCamera.focale = true;
					audio.PlayOneShot( sound[5] );
				}
				else
				{
					if( other.gameObject.tag == "parchemin" )
					{
						parchemin_animation.ajoutparchemin = true;
						Player = GameObject.Find( "centreperso" );
						clone = (GameObject) UnityEngine.Object.Instantiate( particule, Player.transform.position, Player.transform.rotation );
						apparticule = true;
						audio.PlayOneShot( sound[2] );
						parcheminitem.active = false;
						// The trigger is hidden only once parchemin_animation.i is above 9; below
						// that it stays enabled and visible.
						if( parchemin_animation.i > 9 )
						{
							other.enabled = false;
							other.renderer.enabled = false;
						}
						yield return new WaitForSeconds( tpsparticule );
						apparticule = false;
					}
					else
					{
						if( other.gameObject.tag == "fivebook" )
						{
							texttrophe.active = true;
							Fivebook.ajoutfivebook = true;
							Fivebook.ajout = true;
							// Moves the trophy text onto the pickup, then hides it again after
							// tpsparticule + 1 seconds.
							texttrophe.transform.position = other.transform.position;
							audio.PlayOneShot( sound[2] );
							other.enabled = false;
							other.renderer.enabled = false;
							yield return new WaitForSeconds( tpsparticule + 1 );
							texttrophe.active = false;
						}
						else
						{
							if( other.gameObject.tag == "questions" )
							{
								// Random.Range with int bounds excludes the maximum, so random
								// falls between 0 and 500.
								random = UnityEngine.Random.Range( 0, 501 );
								activeparche = false;
								choixreponse = true;
								questionrandom = true;
								parche = true;
								// Pauses the player and ends skate animation while a question is
								// open; this trigger itself stays enabled.
								Perso.pause = true;
								audio.PlayOneShot( sound[3] );
								CameraRelativeControl.AnimSmatphone = false;
								faux = true;
							}
							else
							{
								if( other.gameObject.tag == "simhoobag" )
								{
									Player = GameObject.Find( "centreperso" );
									clone = (GameObject) UnityEngine.Object.Instantiate( particule, Player.transform.position, Player.transform.rotation );
									apparticule = true;
									score.additionalsimhoo = true;
									audio.PlayOneShot( sound[10] );
									other.enabled = false;
									other.renderer.enabled = false;
									yield return new WaitForSeconds( tpsparticule );
									apparticule = false;
								}
								else
								{
									if( other.gameObject.tag == "livre" )
									{
										Player = GameObject.Find( "centreperso" );
										clone = (GameObject) UnityEngine.Object.Instantiate( particule, Player.transform.position, Player.transform.rotation );
										score.ajoutscore = true;
										apparticule = true;
										audio.PlayOneShot( sound[1] );
										other.enabled = false;
										other.renderer.enabled = false;
										yield return new WaitForSeconds( tpsparticule );
										apparticule = false;
									}
								}
							}
						}
					}
				}
			}
		}
		if( other.gameObject.name == "S1_question01" )
		{
			// Records the question number as one past the current index, so index 0 gives 1.
			question1 = distancequestion.QuestionIndex + 1;
		}
		if( other.gameObject.name == "findemo" )
		{
			// Both end triggers save score.newTime to PlayerPrefs and set memscore and framefin.
			// findemo only deactivates the arrow, while fin destroys the arrow's GameObject.
			PlayerPrefs.SetInt( "0HScoreTime", score.newTime );
			fleche.active = false;
			memscore = true;
			guianim.framefin = true;
			audio.PlayOneShot( sound[9] );
			// Only the collider is disabled, so the end object stays visible.
			other.enabled = false;
		}
		else
		{
			if( other.gameObject.tag == "fin" )
			{
				PlayerPrefs.SetInt( "0HScoreTime", score.newTime );
				UnityEngine.Object.Destroy( fleche.gameObject );
				memscore = true;
				guianim.framefin = true;
				audio.PlayOneShot( sound[9] );
				other.enabled = false;
			}
			else
			{
				if( other.gameObject.name == "Entre-ecole" )
				{
					audio.PlayOneShot( sound[10] );
				}
			}
		}
		// Each trigger sets exactly one camera flag. Names are compared exactly, so
		// changement-camera1.5 does not match changement-camera1. Names 35 and 36 share
		// activecamera36, and 37, 39 and 40 also point the guide arrow at the stadium.
		if( other.gameObject.name == "changement-camera0" || other.gameObject.name == "changement-camera3" || other.gameObject.name == "changement-camera38" )
		{
			rotatecamera.activecamera0 = true;
		}
		else
		{
			if( other.gameObject.name == "changement-camera1" )
			{
				rotatecamera.activecamera1 = true;
			}
			else
			{
				if( other.gameObject.name == "changement-camera1.5" )
				{
					rotatecamera.activecamera15 = true;
				}
				else
				{
					if( other.gameObject.name == "changement-camera2" )
					{
						rotatecamera.activecamera2 = true;
					}
					else
					{
						if( other.gameObject.name == "changement-camera35" )
						{
							rotatecamera.activecamera36 = true;
						}
						else
						{
							if( other.gameObject.name == "changement-camera36" )
							{
								rotatecamera.activecamera36 = true;
							}
							else
							{
								if( other.gameObject.name == "changement-camera37" || other.gameObject.name == "changement-camera39" || other.gameObject.name == "changement-camera40" )
								{
									rotatecamera.activecamera15 = true;
									reponses.destinationstade = true;
								}
								else
								{
									if( other.gameObject.name == "changement-camera4" )
									{
										rotatecamera.activecamera4 = true;
									}
									else
									{
										if( other.gameObject.name == "changement-camera5" )
										{
											rotatecamera.activecamera5 = true;
										}
										else
										{
											if( other.gameObject.name == "changement-camera6" )
											{
												rotatecamera.activecamera6 = true;
											}
											else
											{
												if( other.gameObject.name == "changement-camera7" )
												{
													rotatecamera.activecamera7 = true;
												}
												else
												{
													if( other.gameObject.name == "changement-camera8" )
													{
														rotatecamera.activecamera8 = true;
													}
													else
													{
														if( other.gameObject.name == "changement-camerastade1" )
														{
															rotatecamera.activecamerastade1 = true;
															print( "ok" );
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Runs on every physics step while the player is inside the mud, so speed is halved again and
	/// again: starting from 6, three steps give 0.75. Skate mode is dropped as well.
	/// </summary>
	public virtual void OnTriggerStay( Collider other )
	{
		if( other.gameObject.tag == "flaque-bou" )
		{
			Perso.speed *= 0.5f;
			CameraRelativeControl.bou = true;
			Perso.changeanim = false;
			CameraRelativeControl.AnimSmatphone = false;
		}
	}
	
	public virtual void OnTriggerExit( Collider other )
	{
		if( other.gameObject.tag == "flaque-bou" )
		{
			// Speed goes back to the fixed value 6, not to whatever it was before entering.
			Perso.speed = 6;
			CameraRelativeControl.bou = false;
		}
		else
		{
			if( other.gameObject.tag == "tremplingrandsaut" )
			{
				grandsaut = false;
			}
		}
	}
	
	public virtual void FixedUpdate(  )
	{
		// The search runs every physics step. If clone is set and no centreperso exists, reading
		// its position throws. Only the newest clone follows the player, because each pickup
		// overwrites the field.
		GameObject centreperso = GameObject.Find( "centreperso" );
		if( clone != null )
		{
			clone.transform.position = centreperso.transform.position;
		}
	}
}
