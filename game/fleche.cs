/*
 * Points the guide arrow at one of the target transforms and mirrors progress in a scrollbar and
 * in PlayerPrefs. On each physics step, FixedUpdate picks the first raised destination flag from
 * reponses in a fixed priority order. It then sets TargetIndex, the bar value and a matching
 * percentage. Start resets the values this chain begins from.
 */
using System;
using UnityEngine;

[Serializable]
public class fleche : MonoBehaviour
{
	public Transform[] target;
	
	/// <summary>
	/// Indexes target, which needs at least 13 entries once destination11 is reached, because that
	/// flag maps to index 12.
	/// </summary>
	public int TargetIndex;
	
	public Vector3 scale;
	
	public int pourcentage;
	
	private scrollbar progressBar;
		
	public virtual void Awake(  )
	{
		// Lookup by name string, so a renamed scrollbar component leaves progressBar null.
		progressBar = (scrollbar) GetComponent( "scrollbar" );
	}
	
	public virtual void Start(  )
	{
		TargetIndex = 0;
		pourcentage = 0;
		courbe.activebus = false;
		reponses.destination0 = true;
	}
	
	public virtual void FixedUpdate(  )
	{
		// Aims using the index chosen on the previous step; any change made below takes effect on
		// the next step.
		transform.LookAt( target[TargetIndex] );
		// The start case also requires the bus to be inactive. If destination0 is still true after
		// the bus starts, the checks fall through to destination1 and later. If no later flag is
		// true, every value stays as it was.
		if( !courbe.activebus && reponses.destination0 )
		{
			TargetIndex = 0;
			progressBar.val = 0;
			pourcentage = 0;
			scroll( "pourcentage", pourcentage );
		}
		else
		{
			if( reponses.destination1 )
			{
				TargetIndex = 1;
				// The bar value is the percentage divided by 100, so 8 gives 0.08; each
				// destination adds 8 points.
				progressBar.val = 0.08f;
				pourcentage = 8;
				scroll( "pourcentage", pourcentage );
			}
			else
			{
				if( reponses.destination2 )
				{
					TargetIndex = 2;
					progressBar.val = 0.16f;
					pourcentage = 16;
					scroll( "pourcentage", pourcentage );
				}
				else
				{
					if( reponses.destination3 )
					{
						TargetIndex = 3;
						progressBar.val = 0.24f;
						pourcentage = 24;
						scroll( "pourcentage", pourcentage );
					}
					else
					{
						if( reponses.destination4 )
						{
							TargetIndex = 4;
							progressBar.val = 0.32f;
							pourcentage = 32;
							scroll( "pourcentage", pourcentage );
						}
						else
						{
							if( reponses.destination5 )
							{
								TargetIndex = 5;
								progressBar.val = 0.4f;
								pourcentage = 40;
								scroll( "pourcentage", pourcentage );
							}
							else
							{
								if( reponses.destination6 )
								{
									TargetIndex = 6;
									pourcentage = 56;
									scroll( "pourcentage", pourcentage );
									progressBar.val = 0.56f;
								}
								else
								{
									// The stadium flag maps to target 10 at 48%, while
									// destination6 above sits at 56%. Because it is checked first,
									// it outranks destination7 when both are true.
									if( reponses.destinationstade )
									{
										TargetIndex = 10;
										pourcentage = 48;
										scroll( "pourcentage", pourcentage );
										progressBar.val = 0.48f;
									}
									else
									{
										if( reponses.destination7 )
										{
											TargetIndex = 7;
											pourcentage = 64;
											scroll( "pourcentage", pourcentage );
											progressBar.val = 0.64f;
										}
										else
										{
											if( reponses.destination8 )
											{
												TargetIndex = 8;
												pourcentage = 72;
												scroll( "pourcentage", pourcentage );
												progressBar.val = 0.72f;
											}
											else
											{
												if( reponses.destination9 )
												{
													TargetIndex = 9;
													pourcentage = 80;
													scroll( "pourcentage", pourcentage );
													progressBar.val = 0.8f;
												}
												else
												{
													if( reponses.destination10 )
													{
														// destination10 and destination11 use targets 11 and
														// 12, after the stadium's 10.
														TargetIndex = 11;
														pourcentage = 88;
														scroll( "pourcentage", pourcentage );
														progressBar.val = 0.88f;
													}
													else
													{
														if( reponses.destination11 )
														{
															TargetIndex = 12;
															pourcentage = 96;
															scroll( "pourcentage", pourcentage );
															progressBar.val = 0.96f;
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
	
	public static void scroll( string name, int pourcentage )
	{
		// Saves the percentage under the key pourcentage; FixedUpdate calls this on every step
		// that matches a flag.
		PlayerPrefs.SetInt( "pourcentage", pourcentage );
	}
}
