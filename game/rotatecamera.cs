/*
 * Turns the attached object about its vertical axis toward one of several preset yaws, picked by
 * public static activecamera flags that this class only ever clears. Each FixedUpdate first writes
 * the yaw stored in yRotation to the transform. It then walks a nested if-else chain in which the
 * first matching flag either steps yRotation toward its target or, for the spin presets, rotates
 * the transform while draining the shared cameratourne countdown. A running branch clears every
 * other preset flag and blocks the opposite turn direction. When no branch matches, the final else
 * re-arms both directions and clears all flags, which ends the request.
 */
using UnityEngine;
[System.Serializable]
public class rotatecamera : MonoBehaviour {
    /// <summary>
    /// Countdown shared by the activecamera37, activecamera6 and activecamerastade1 spins, each
    /// draining it by 0.5 per second. Because it is public, a value set in the Inspector replaces
    /// 100.
    /// </summary>
    public float cameratourne = 100;
    /// <summary>
    /// Gates the branches that test it. Every branch that requires tournedroite clears
    /// tournegauche, and every branch that requires tournegauche clears tournedroite, so a started
    /// turn keeps its direction.
    /// </summary>
    public bool tournedroite = true;
    /// <summary>
    /// Both gates start true, so on a new request the yaw's side of the target picks which branch
    /// runs.
    /// </summary>
    public bool tournegauche = true;
    /// <summary>
    /// Static. Each branch that moves the camera sets it false, and the final else leaves it
    /// unchanged.
    /// </summary>
    public static bool tournebus;
    /// <summary>
    /// These flags are static and shared by every rotatecamera instance, so one instance reaching
    /// the final else clears a request for all of them.
    /// </summary>
    public static bool activecamera0;
    public static bool activecamera1;
    public static bool activecamera15;
    public static bool activecamera2;
    public static bool activecamera3;
    public static bool activecamera35;
    public static bool activecamera36;
    public static bool activecamera37;
    public static bool activecamera4;
    public static bool activecamera5;
    public static bool activecamera6;
    public static bool activecamera7;
    public static bool activecamera8;
    public static bool activecamerastade1;
    /// <summary>
    /// Yaw in degrees that FixedUpdate writes to the transform each step, with X and Z forced to 0.
    /// The stepping presets never wrap it. The spin presets replace it with eulerAngles.y, which
    /// Unity reports between 0 and 360.
    /// </summary>
    public float yRotation = 0.0f;
	
	/// <summary>
	/// No setup is done here, so the first FixedUpdate snaps the transform to yRotation's initial 0
	/// and discards any yaw, pitch or roll set in the scene.
	/// </summary>
	public void  Start (){
	}
	
	/// <summary>
	/// Runs a single branch per physics step: the first matching preset wins, so branch order
	/// decides priority when several activecamera flags are set at once.
	/// </summary>
	public void  FixedUpdate (){
		// The angle from the previous step is applied before yRotation changes, so the transform
		// shows each new value one step late.
		transform.eulerAngles = new Vector3 (0, yRotation, 0);
		
		// Each preset turns toward a target yaw at 100 degrees per second and stops once the yaw
		// crosses the target. With a 0.02 s step the yaw moves 2 degrees per step, so it can
		// overshoot the target by up to one step.
		if (activecamera0 && yRotation <= 0 && tournedroite) {
			// Inside FixedUpdate, Time.deltaTime returns the fixed timestep, so the turn speed
			// does not depend on frame rate.
			yRotation += 100 * Time.deltaTime ;
			tournebus = false;
			// Turning right clears tournegauche, so this preset cannot swing back left until the
			// final else sets both directions true again.
			tournegauche = false;
			// Clearing the other flags leaves this preset as the only request. If activecamera0
			// and activecamera2 were raised together, activecamera0 wins this step and
			// activecamera2 is dropped without ever running.
			activecamera1 = false;
			activecamera15 = false;
			activecamera2 = false;
			activecamera3 = false;
			activecamera35 = false;
			activecamera36 = false;
			activecamera37 = false;
			activecamera4 = false;
			activecamera5 = false;
			activecamera6 = false;
			activecamera7 = false;
			activecamera8 = false;
			activecamerastade1 = false;
			
		} else {
			// The 0/1 gap between this test and the previous one leaves a dead band where neither
			// branch fires and the turn ends.
			if (activecamera0 && yRotation >= 1 && tournegauche) {
				// From 45 the yaw steps 45, 43, …, 1. Since 1 still matches, it ends at -1 after
				// 23 steps, and with tournedroite cleared nothing pushes it back.
				yRotation -= 100 * Time.deltaTime ;
				tournebus = false;
				// Without this, a yaw that overshoots to -1 would match the right-turn test, climb
				// to 1, match this test again and bounce between -1 and 1 forever.
				tournedroite = false;
				// Neither activecamera0 branch clears activecamera0. The flag stays set through
				// the turn and falls to the final else once no branch's full condition holds.
				activecamera1 = false;
				activecamera15 = false;
				activecamera2 = false;
				activecamera3 = false;
				activecamera35 = false;
				activecamera36 = false;
				activecamera37 = false;
				activecamera4 = false;
				activecamera5 = false;
				activecamera6 = false;
				activecamera7 = false;
				activecamera8 = false;
				activecamerastade1 = false;
				
				
			} else {
				// The target for activecamera1 is about 124 to 125 degrees of yaw.
				if (activecamera1 && yRotation <= 124 && tournedroite) {
					// From 0 the yaw passes 124, which still matches, and ends near 126 after 63
					// steps. The left-turn test then fails because tournegauche was cleared.
					yRotation += 100 * Time.deltaTime ;
					tournebus = false;
					tournegauche = false;
					activecamera0 = false;
					activecamera15 = false;
					activecamera2 = false;
					activecamera3 = false;
					activecamera35 = false;
					activecamera36 = false;
					activecamera37 = false;
					activecamera4 = false;
					activecamera5 = false;
					activecamera6 = false;
					activecamera7 = false;
					activecamera8 = false;
					activecamerastade1 = false;

				} else {
					// From 189 the yaw runs 189, 187, …, 125. Since 125 still matches, it ends
					// near 123.
					if (activecamera1 && yRotation >= 125 && tournegauche) {
						yRotation -= 100 * Time.deltaTime ;
						tournebus = false;
						tournedroite = false;
						activecamera0 = false;
						activecamera15 = false;
						activecamera2 = false;
						activecamera3 = false;
						activecamera35 = false;
						activecamera36 = false;
						activecamera37 = false;
						activecamera4 = false;
						activecamera5 = false;
						activecamera6 = false;
						activecamera7 = false;
						activecamera8 = false;
						activecamerastade1 = false;

					} else {
						// The target for activecamera15 is about 189 to 190 degrees.
						if (activecamera15 && yRotation <= 189 && tournedroite) {
							// From 126, left by activecamera1, about 32 steps carry the yaw past
							// 189 to 190.
							yRotation += 100 * Time.deltaTime ;
							tournebus = false;
							tournegauche = false;
							activecamera0 = false;
							activecamera1 = false;
							activecamera2 = false;
							activecamera3 = false;
							activecamera35 = false;
							activecamera36 = false;
							activecamera37 = false;
							activecamera4 = false;
							activecamera5 = false;
							activecamera6 = false;
							activecamera7 = false;
							activecamera8 = false;
							activecamerastade1 = false;

				} else {
						if (activecamera15 && yRotation >= 190 && tournegauche) {
							yRotation -= 100 * Time.deltaTime ;
							tournebus = false;
							tournedroite = false;
							activecamera0 = false;
							activecamera1 = false;
							activecamera2 = false;
							activecamera3 = false;
							activecamera35 = false;
							activecamera36 = false;
							activecamera37 = false;
							activecamera4 = false;
							activecamera5 = false;
							activecamera6 = false;
							activecamera7 = false;
							activecamera8 = false;
							activecamerastade1 = false;

						} else {
							// The target for activecamera2 is about 79 to 80 degrees.
							if (activecamera2 && yRotation <= 79 && tournedroite) {
								// Any yaw up to 79, negative ones included, turns right here.
								yRotation += 100 * Time.deltaTime ;
								tournebus = false;
								tournegauche = false;
								activecamera0 = false;
								activecamera1 = false;
								activecamera15 = false;
								activecamera3 = false;
								activecamera35 = false;
								activecamera36 = false;
								activecamera37 = false;
								activecamera4 = false;
								activecamera5 = false;
								activecamera6 = false;
								activecamera7 = false;
								activecamera8 = false;
								activecamerastade1 = false;

				} else {
								// The tests compare raw values, so after a spin leaves yRotation
								// at 350, this turns left about 270 degrees down to 78 rather than
								// right 90.
								if (activecamera2 && yRotation >= 80 && tournegauche) {
									yRotation -= 100 * Time.deltaTime ;
									tournebus = false;
									tournedroite = false;
									activecamera0 = false;
									activecamera1 = false;
									activecamera15 = false;
									activecamera3 = false;
									activecamera35 = false;
									activecamera36 = false;
									activecamera37 = false;
									activecamera4 = false;
									activecamera5 = false;
									activecamera6 = false;
									activecamera7 = false;
									activecamera8 = false;
									activecamerastade1 = false;

								} else {
									// activecamera3 uses the same 0/1 target as activecamera0.
									if (activecamera3 && yRotation <= 0 && tournedroite) {
										// This preset has the same target as activecamera0 but
										// lower priority. When both are set and the yaw is outside
										// the 0 to 1 band, activecamera0's branches run first and
										// clear activecamera3.
										yRotation += 100 * Time.deltaTime ;
										tournebus = false;
										tournegauche = false;
										activecamera0 = false;
										activecamera1 = false;
										activecamera15 = false;
										activecamera2 = false;
										activecamera35 = false;
										activecamera36 = false;
										activecamera37 = false;
										activecamera4 = false;
										activecamera5 = false;
										activecamera6 = false;
										activecamera7 = false;
										activecamera8 = false;
										activecamerastade1 = false;

				} else {
										if (activecamera3 && yRotation >= 1 && tournegauche) {
											yRotation -= 100 * Time.deltaTime ;
											tournebus = false;
											tournedroite = false;
											activecamera0 = false;
											activecamera1 = false;
											activecamera15 = false;
											activecamera2 = false;
											activecamera35 = false;
											activecamera36 = false;
											activecamera37 = false;
											activecamera4 = false;
											activecamera5 = false;
											activecamera6 = false;
											activecamera7 = false;
											activecamera8 = false;
											activecamerastade1 = false;

										} else {
											// The target for activecamera36 is about 180 to 181
											// degrees.
											if (activecamera36 && yRotation <= 180 && tournedroite) {
												// This preset sits below activecamera15, whose
												// target is about 9 degrees further. If both are
												// raised, activecamera15 runs and clears
												// activecamera36.
												yRotation += 100 * Time.deltaTime ;
												tournebus = false;
												tournegauche = false;
												activecamera0 = false;
												activecamera1 = false;
												activecamera15 = false;
												activecamera2 = false;
												activecamera3 = false;
												activecamera35 = false;
												activecamera37 = false;
												activecamera4 = false;
												activecamera5 = false;
												activecamera6 = false;
												activecamera7 = false;
												activecamera8 = false;
												activecamerastade1 = false;

				} else {
											// From 190 the yaw runs 190, 188, …, 182, then 180,
											// where it stops after 5 steps.
											if (activecamera36 && yRotation >= 181 && tournegauche) {
												yRotation -= 100 * Time.deltaTime ;
												tournebus = false;
												tournedroite = false;
												activecamera0 = false;
												activecamera1 = false;
												activecamera15 = false;
												activecamera2 = false;
												activecamera3 = false;
												activecamera35 = false;
												activecamera37 = false;
												activecamera4 = false;
												activecamera5 = false;
												activecamera6 = false;
												activecamera7 = false;
												activecamera8 = false;
												activecamerastade1 = false;

											} else {
												// activecamera37 rotates the transform directly by
												// -50 degrees per second and takes yRotation from
												// it, so the next step's eulerAngles assignment
												// keeps the turn.
												if (activecamera37 && cameratourne <= 2 && tournedroite) {
													// cameratourne starts at 100 and only ever decreases
													// by 0.5 per second, so this branch fires only after
													// a long countdown.
													cameratourne -= 0.5f * Time.deltaTime ;
													// Rotate defaults to local space. With X and Z
													// forced to 0 at the top of the step, this lowers
													// the yaw by 1 degree per 0.02 s step on top of the
													// angle just written.
													transform.Rotate(new Vector3(0, -50, 0) * Time.deltaTime);
													// Reading the angle back gives a value between 0 and
													// 360, so a yaw of 0 becomes about 359 after one
													// step instead of -1.
													yRotation = transform.eulerAngles.y;
													tournebus = false;
													tournegauche = false;
													activecamera0 = false;
													activecamera1 = false;
													activecamera15 = false;
													activecamera2 = false;
													activecamera3 = false;
													activecamera35 = false;
													activecamera36 = false;
													activecamera4 = false;
													activecamera5 = false;
													activecamera6 = false;
													activecamera7 = false;
													activecamera8 = false;
													activecamerastade1 = false;
													
				} else {
													// At the start value of 100 this test is true, so
													// the -50 degrees per second spin continues while
													// cameratourne drops.
													if (activecamera37 && cameratourne >= 3 && tournegauche) {
														// Draining from 100 to below 3 takes 97 / 0.5 = 194
														// seconds. A value between 2 and 3 matches neither
														// activecamera37 branch, so the request then falls
														// to the final else.
														cameratourne -= 0.5f * Time.deltaTime ;
														transform.Rotate(new Vector3(0, -50, 0) * Time.deltaTime);
														yRotation = transform.eulerAngles.y;
														tournebus = false;
														tournedroite = false;
														activecamera0 = false;
														activecamera1 = false;
														activecamera15 = false;
														activecamera2 = false;
														activecamera3 = false;
														activecamera35 = false;
														activecamera36 = false;
														activecamera4 = false;
														activecamera5 = false;
														activecamera6 = false;
														activecamera7 = false;
														activecamera8 = false;
														activecamerastade1 = false;
														
													} else {
														// The targets for activecamera4 are negative yaws
														// around -60/-59.
														if (activecamera4 && yRotation <= -60 && tournedroite) {
															// From -115, left by activecamera5, the yaw passes
															// -61 and stops at -59 after 28 steps.
															yRotation += 100 * Time.deltaTime ;
															tournebus = false;
															tournegauche = false;
															activecamera0 = false;
															activecamera1 = false;
															activecamera15 = false;
															activecamera2 = false;
															activecamera3 = false;
															activecamera35 = false;
															activecamera36 = false;
															activecamera37 = false;
															activecamera5 = false;
															activecamera6 = false;
															activecamera7 = false;
															activecamera8 = false;
															activecamerastade1 = false;
															
				} else {
															// From 0 the yaw reaches -60 after 30 steps. After a
															// spin it starts between 0 and 360, so from 300 it
															// takes 180 steps (3.6 s) to get below -59.
															if (activecamera4 && yRotation >= -59 && tournegauche) {
																yRotation -= 100 * Time.deltaTime ;
																tournebus = false;
																tournedroite = false;
																activecamera0 = false;
																activecamera1 = false;
																activecamera15 = false;
																activecamera2 = false;
																activecamera3 = false;
																activecamera35 = false;
																activecamera36 = false;
																activecamera37 = false;
																activecamera5 = false;
																activecamera6 = false;
																activecamera7 = false;
																activecamera8 = false;
																activecamerastade1 = false;
																
				} else {
																// The target for activecamera5 is about -115/-114.
																if (activecamera5 && yRotation <= -115 && tournedroite) {
																	// This branch only matches yaws at or below -115, so
																	// it is reached from a more negative yRotation.
																	yRotation += 100 * Time.deltaTime ;
																	tournebus = false;
																	tournegauche = false;
																	activecamera0 = false;
																	activecamera1 = false;
																	activecamera15 = false;
																	activecamera2 = false;
																	activecamera3 = false;
																	activecamera35 = false;
																	activecamera36 = false;
																	activecamera37 = false;
																	activecamera4 = false;
																	activecamera6 = false;
																	activecamera7 = false;
																	activecamera8 = false;
																	activecamerastade1 = false;
																	
				} else {
																	// From -60, left by activecamera4, the yaw steps
																	// down and ends at -116 after 28 steps, since -114
																	// still matches.
																	if (activecamera5 && yRotation >= -114 && tournegauche) {
																		yRotation -= 100 * Time.deltaTime ;
																		tournebus = false;
																		tournedroite = false;
																		activecamera0 = false;
																		activecamera1 = false;
																		activecamera15 = false;
																		activecamera2 = false;
																		activecamera3 = false;
																		activecamera35 = false;
																		activecamera36 = false;
																		activecamera37 = false;
																		activecamera4 = false;
																		activecamera6 = false;
																		activecamera7 = false;
																		activecamera8 = false;
																		activecamerastade1 = false;
																		
				} else {
																		// activecamera6 has no direction check. It spins
																		// until cameratourne drops past -0.7, which from 100
																		// takes roughly 201 seconds.
																		if (activecamera6 && cameratourne > -0.7f) {
																			// This spin neither tests nor clears the direction
																			// gates. Draining to -0.7 leaves cameratourne below
																			// 1, so activecamerastade1 can no longer spin and
																			// activecamera37 can use only its branch that
																			// requires 2 or less.
																			cameratourne -= 0.5f * Time.deltaTime ;
																			transform.Rotate(new Vector3(0, -50, 0) * Time.deltaTime);
																			yRotation = transform.eulerAngles.y;
																			tournebus = false;
																			activecamera0 = false;
																			activecamera1 = false;
																			activecamera15 = false;
																			activecamera2 = false;
																			activecamera3 = false;
																			activecamera35 = false;
																			activecamera36 = false;
																			activecamera37 = false;
																			activecamera4 = false;
																			activecamera5 = false;
																			activecamera7 = false;
																			activecamera8 = false;
																			activecamerastade1 = false;
																			
				} else {
																			// The target for activecamera7 is about 69 to 70
																			// degrees.
																			if (activecamera7 && yRotation <= 69 && tournedroite) {
																				// From a negative yaw such as -60, the yaw climbs 2
																				// degrees per step until it passes 69.
																				yRotation += 100 * Time.deltaTime ;
																				tournebus = false;
																				tournegauche = false;
																				activecamera0 = false;
																				activecamera1 = false;
																				activecamera15 = false;
																				activecamera2 = false;
																				activecamera3 = false;
																				activecamera35 = false;
																				activecamera36 = false;
																				activecamera37 = false;
																				activecamera4 = false;
																				activecamera5 = false;
																				activecamera6 = false;
																				activecamera8 = false;
																				activecamerastade1 = false;
																				
				} else {
																				// From 124 the yaw steps down to 70, which still
																				// matches, and ends at 68 after 28 steps.
																				if (activecamera7 && yRotation >= 70 && tournegauche) {
																					yRotation -= 100 * Time.deltaTime ;
																					tournebus = false;
																					tournedroite = false;
																					activecamera0 = false;
																					activecamera1 = false;
																					activecamera15 = false;
																					activecamera2 = false;
																					activecamera3 = false;
																					activecamera35 = false;
																					activecamera36 = false;
																					activecamera37 = false;
																					activecamera4 = false;
																					activecamera5 = false;
																					activecamera6 = false;
																					activecamera8 = false;
																					activecamerastade1 = false;
																					
				} else {
																					// activecamera8 uses the same 0/1 target as
																					// activecamera0.
																					if (activecamera8 && yRotation <= 0 && tournedroite) {
																						// activecamera8 sits last among the stepping
																						// presets, and every earlier branch clears it, so
																						// any other flag whose branch matches takes
																						// priority.
																						yRotation += 100 * Time.deltaTime ;
																						tournebus = false;
																						tournegauche = false;
																						activecamera0 = false;
																						activecamera1 = false;
																						activecamera15 = false;
																						activecamera2 = false;
																						activecamera3 = false;
																						activecamera35 = false;
																						activecamera36 = false;
																						activecamera37 = false;
																						activecamera4 = false;
																						activecamera5 = false;
																						activecamera6 = false;
																						activecamera7 = false;
																						activecamerastade1 = false;
																						
				} else {
																						// This branch does not clear activecamera0, so that
																						// flag can stay set alongside activecamera8.
																						if (activecamera8 && yRotation >= 1 && tournegauche) {
																							yRotation -= 100 * Time.deltaTime ;
																							tournebus = false;
																							tournedroite = false;
																							activecamera1 = false;
																							activecamera15 = false;
																							activecamera2 = false;
																							activecamera3 = false;
																							activecamera35 = false;
																							activecamera36 = false;
																							activecamera37 = false;
																							activecamera4 = false;
																							activecamera5 = false;
																							activecamera6 = false;
																							activecamera7 = false;
																							activecamerastade1 = false;
																							
																						} else {
																							// activecamerastade1 spins until cameratourne falls
																							// to 1 or below. That value is shared with
																							// activecamera6 and activecamera37 and is never
																							// restored, so each later spin is shorter.
																							if (activecamerastade1 && cameratourne > 1) {
																								// If activecamera37's countdown branch left
																								// cameratourne just under 3, this spin lasts about
																								// (3 − 1) / 0.5 = 4 seconds.
																								cameratourne -= 0.5f * Time.deltaTime ;
																								transform.Rotate(new Vector3(0, -50, 0) * Time.deltaTime);
																								// Like the other spins, this branch leaves
																								// tournedroite and tournegauche as they were.
																								yRotation = transform.eulerAngles.y;
																								tournebus = false;
																								activecamera0 = false;
																								activecamera1 = false;
																								activecamera15 = false;
																								activecamera2 = false;
																								activecamera3 = false;
																								activecamera35 = false;
																								activecamera36 = false;
																								activecamera37 = false;
																								activecamera4 = false;
																								activecamera5 = false;
																								activecamera6 = false;
																								activecamera7 = false;
																								activecamera8 = false;
																								
																							} else {
																								// When no turn is in progress, both directions are
																								// re-armed and every preset flag is cleared. A flag
																								// raised elsewhere therefore survives only if a
																								// branch matches on the very next step.
																								tournedroite = true;
																								// Only this branch sets the gates true. Without it,
																								// after the first turn one direction would stay
																								// blocked for every later request.
																								tournegauche = true;
																								
																								// No branch clears its own flag, so this is where a
																								// finished request ends. A flag raised while the yaw
																								// already sits in its dead band, such as
																								// activecamera0 at 0.5, is cleared in the same step
																								// without any turn.
																								activecamera0 = false;
																								activecamera1 = false;
																								activecamera15 = false;
																								activecamera2 = false;
																								activecamera3 = false;
																								activecamera35 = false;
																								activecamera36 = false;
																								activecamera37 = false;
																								activecamera4 = false;
																								activecamera5 = false;
																								activecamera6 = false;
																								activecamera7 = false;
																								activecamera8 = false;
																								activecamerastade1 = false;
																								
																							} } } } } } } } } } } } } } } } } } } } } } } }
	}
}
