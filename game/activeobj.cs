/*
 * Switches groups of scene objects on and off as the player moves and answers questions.
 * OnTriggerEnter matches the name of the entered collider and, for each known name, shows or hides
 * hard-coded inclusive index ranges of the activateobject arrays. It also sets
 * changeposition.valeur or the camera zoom limits and moves the reponses destination flags between
 * states. FixedUpdate polls the reponses question flags: each raised flag reveals that question's
 * objects, starts questionattente and is cleared so its block runs once. The inspector arrays must
 * be long enough for every index used, such as 119 elements in activateobject10 and 54 in
 * activateobject9.
 */
using UnityEngine;
using System.Collections;

[ System.Serializable]

public class activeobj : MonoBehaviour {
/// <summary>
/// The one loop counter shared by every loop below; each loop resets it at its start, so no value
/// carries over between loops.
/// </summary>
public int LoopIndex;
public GameObject[] activateobject;
public GameObject[] activateobject1;
public GameObject[] activateobject2;
public GameObject[] activateobject3;
public GameObject[] activateobject4;
public GameObject[] activateobject5;
public GameObject[] activateobject6;
public GameObject[] activateobject7;
public GameObject[] activateobject8;
public GameObject[] activateobject9;
public GameObject[] activateobject10;
public GameObject[] parc;
	
	void Start () {
// This renderer starts hidden; entering activate-obj3 shows it again.
activateobject1[1].renderer.enabled=false;
	}


	/// <summary>
	/// Makes activateobject10[10] a solid collider for one second, then a trigger again; every
	/// question block below starts this.
	/// </summary>
	IEnumerator questionattente  (){

						activateobject10[10].collider.isTrigger=false;
						yield return new WaitForSeconds (1);
						activateobject10[10].collider.isTrigger=true;
						

					}
void OnTriggerEnter (Collider other) 
	{
	
//---------screen1
		if (other.gameObject.name=="activate-obj1")
		{

			activateobject2[0].active=true;
			changeposition.valeur=1;


		 }
		if (other.gameObject.name=="activate-obj2")
		{

			activateobject2[0].active=false;
			changeposition.valeur=0;
			
			
			// Loop bounds are inclusive, so activateobject needs at least 4 elements,
			// activateobject2 at least 4 and activateobject3 at least 6.
			for (LoopIndex=2;LoopIndex<=3;LoopIndex++)	{activateobject[LoopIndex].active=false;}
			for (LoopIndex=0;LoopIndex<=3;LoopIndex++)	{activateobject2[LoopIndex].active=true;}
			for (LoopIndex=0;LoopIndex<=5;LoopIndex++)	{activateobject3[LoopIndex].active=true;}

		 }	
//quitter le jeux
		if (other.gameObject.name=="activate-obj3")
		{	
		reponses.restart=true;
		activateobject1[1].renderer.enabled=true;
		for (LoopIndex=0;LoopIndex<=5;LoopIndex++)	{activateobject3[LoopIndex].active=true;
		// This assignment repeats on every pass of the loop; the net effect is a single hide of
		// activateobject4[0].
		activateobject4[0].active=false;	}
		}
		if (other.gameObject.name=="activate-obj4")
		{
			changeposition.valeur=1;
			// This loop starts at 1, so activateobject3[0] keeps its current state, unlike the
			// activate-obj5 branch, which includes index 0.
			for (LoopIndex=1;LoopIndex<=5;LoopIndex++)	{activateobject3[LoopIndex].active=true;
			activateobject4[0].active=true;}
			
			// activateobject4[1..6] are hidden here, and all of [0..6] are shown again on entering
			// activate-obj5.
			for(LoopIndex=1;LoopIndex<=6;LoopIndex++){	
				 
				 activateobject4[LoopIndex].active=false;}


		}		
		if (other.gameObject.name=="activate-obj5")
		{
			changeposition.valeur=2;
			for (LoopIndex=0;LoopIndex<=6;LoopIndex++)	{
				
				 activateobject4[LoopIndex].active=true;
				 }
			for (LoopIndex=0;LoopIndex<=5;LoopIndex++)	{activateobject3[LoopIndex].active=true;}


		}		
		if (other.gameObject.name=="activate-obj6")
		{
			// Either destinationstade or destination6 turns into destination5 alone; the same
			// transition runs for activate-obj20 and the two fleche triggers.
			if (reponses.destinationstade==true|| reponses.destination6==true){
				reponses.destination6=false;
				reponses.destination5=true;
				reponses.destinationstade=false;
			}
			for (LoopIndex=1;LoopIndex<=5;LoopIndex++)	{activateobject3[LoopIndex].active=false;}
			activateobject4[0].active=true;
			activateobject4[7].active=true;

		 }	
		 if (other.gameObject.name=="activate-obj7")
		{
			activateobject4[0].active=false;

		 }
		 if (other.gameObject.name=="activate-obj8")
		{
			for (LoopIndex=0;LoopIndex<=5;LoopIndex++)	{activateobject3[LoopIndex].active=false;}
			activateobject4[0].active=true;

		 }
		 if (other.gameObject.name=="activate-obj9")
		{	//village
			for (LoopIndex=2;LoopIndex<=3;LoopIndex++)	{activateobject8[LoopIndex].active=true;}
			for (LoopIndex=6;LoopIndex<=7;LoopIndex++) {activateobject8[LoopIndex].active=true;}
			for (LoopIndex=0;LoopIndex<=1;LoopIndex++)	{activateobject9[LoopIndex].active=false;}
			activateobject4[1].active=false;
			activateobject8[4].active=false;
		 }
		 if (other.gameObject.name=="activate-obj10")
		{
			reponses.destination5=false;
			reponses.destination6=false;
			// Leaves destinationstade as the only one of these three destination flags that is
			// set.
			reponses.destinationstade=true;
			activateobject8[4].active=true;
			activateobject8[15].active=true;
			activateobject9[32].active=true;
			for (LoopIndex=3;LoopIndex<=11;LoopIndex++)	{
			activateobject9[LoopIndex].active=true;
			}
			for (LoopIndex=17;LoopIndex<=19;LoopIndex++)	{
			activateobject9[LoopIndex].active=true;
			}
			// These are the two highest indices used in activateobject10, opened here by a trigger
			// rather than by a question flag.
			for (LoopIndex=117;LoopIndex<=118;LoopIndex++) activateobject10[LoopIndex].active=true;
		 }
		if (other.gameObject.name=="activate-obj11")
		{
			activateobject9[20].active=false;
			for (LoopIndex=1;LoopIndex<=9;LoopIndex++)	{
			activateobject6[LoopIndex].active=false;
			}
			for (LoopIndex=0;LoopIndex<=4;LoopIndex++)	{
			activateobject7[LoopIndex].active=false;
			}
			for (LoopIndex=0;LoopIndex<=3;LoopIndex++)	{
			activateobject9[LoopIndex].active=false;
			}
			for (LoopIndex=5;LoopIndex<=10;LoopIndex++)	{
			activateobject9[LoopIndex].active=true;
			}
			for (LoopIndex=47;LoopIndex<=48;LoopIndex++)	{
			activateobject9[LoopIndex].active=true;
			}
			


		 }
		  if (other.gameObject.name=="activate-obj12")
		{
			
			for (LoopIndex=11;LoopIndex<=17;LoopIndex++)	{
			activateobject9[LoopIndex].active=true;
			}
			
			for (LoopIndex=26;LoopIndex<=30;LoopIndex++)	{
			activateobject9[LoopIndex].active=true;
			}
			
			activateobject9[31].active=true;
			for (LoopIndex=7;LoopIndex<=13;LoopIndex++)	{
			activateobject8[LoopIndex].active=true;
			}


		 }
		 if (other.gameObject.name=="activate-obj13")
		{
		reponses.destination9=true;
		reponses.destination11=false;
			activateobject3[3].active=true;
			changeposition.valeur=9;
			// 2.68 is the default zoomMax that the trigger exits and the dezoom tag restore.
			ZoomCamera.zoomMax=2.68f;
			
			for (LoopIndex=4;LoopIndex<=11;LoopIndex++)	{
			activateobject9[LoopIndex].active=false;
			}
			
			for (LoopIndex=14;LoopIndex<=22;LoopIndex++)	{
			activateobject9[LoopIndex].active=false;
			}


		 }
		  if (other.gameObject.name=="activate-obj15")
		{
			ZoomCamera.zoomMax=2.68f;
			activateobject9[33].active=true;
			
			for (LoopIndex=39;LoopIndex<=46;LoopIndex++)	{
			activateobject9[LoopIndex].active=true;
			}
			for (LoopIndex=49;LoopIndex<=53;LoopIndex++)	{
			activateobject9[LoopIndex].active=true;
			}

		 }
		  if (other.gameObject.name=="activate-obj16")
		{
			
			for (LoopIndex=23;LoopIndex<=24;LoopIndex++)	{
			activateobject9[LoopIndex].active=true;
			}
			activateobject8[14].active=true;
		 }
		if (other.gameObject.name=="activate-obj17")
		{	
			activateobject4[0].active=false;
		//quitter le village de neige pour revenir à la gare
		if (reponses.destination5==true){
				reponses.destination5=false;
				reponses.destination6=true;
				
				
			}
			
		}
		if (other.gameObject.name=="activate-obj18")
		{	
			for (LoopIndex=0;LoopIndex<=1;LoopIndex++)	{
			activateobject9[LoopIndex].active=true;
			}
			activateobject4[1].active=false;
		}
		if (other.gameObject.name=="activate-obj19")
		{	
			activateobject9[4].active=true;
			activateobject9[23].active=true;
		}
		// fleche05 and fleche06 also match a later block, which runs after this one within the
		// same call.
		if (other.gameObject.name=="activate-obj20" || other.gameObject.name=="fleche05"|| other.gameObject.name=="fleche06")
		{	//rentrer dans la gare
			if (reponses.destinationstade==true|| reponses.destination6==true){
				reponses.destination6=false;
				reponses.destination5=true;
				reponses.destinationstade=false;
			}
			
			activateobject9[23].active=true;
		}
		if (other.gameObject.name=="changement-camera38")
		{	
			
			// parc needs at least 25 elements for this range.
			for (LoopIndex=0;LoopIndex<=24;LoopIndex++)	{
			parc[LoopIndex].active=true;
			}
		}
		
		if (other.gameObject.name=="fleche05" || other.gameObject.name=="fleche06")
		{
			if (reponses.destinationstade==true) 
		//quitter le stade de ski et revenir à la gare
		{
		reponses.destination5=true;
				reponses.destinationstade=false;
		}
	
		}
		
			
	}


	void OnTriggerStay (Collider other) {
		
		// OnTriggerStay reapplies these values on every physics step while the collider stays
		// inside the zone.
		if (other.gameObject.name=="activate-zoom") {ZoomCamera.zoomMax=4.2f;
	reponses.destination9=false;
	reponses.destination11=true;
		}
		if (other.gameObject.name=="activate-zoom2") ZoomCamera.zoomMax=5.2f;
			
	
		// The zoom tag locks both limits at 4.2 and sets anulfocale; dezoom restores the range 0
		// to 2.68 and clears anulfocale.
		if (other.gameObject.tag=="zoom") {ZoomCamera.zoomMax=4.2f;ZoomCamera.zoomMin=4.2f;ZoomCamera.anulfocale=true;}

	if (other.gameObject.tag=="dezoom") {ZoomCamera.zoomMax=2.68f;ZoomCamera.zoomMin=0;ZoomCamera.anulfocale=false;}
 	}

	void OnTriggerExit (Collider other) {		
	// Leaving either zoom zone restores the default zoomMax of 2.68; zoomMin is not touched here.
	if (other.gameObject.name=="activate-zoom") ZoomCamera.zoomMax=2.68f;
	if (other.gameObject.name=="activate-zoom2") ZoomCamera.zoomMax=2.68f;
		// Only activateobject9[4] is hidden again on exit; [23], shown on entry, stays visible.
		if (other.gameObject.name=="activate-obj19"){activateobject9[4].active=false; }
		}
	void FixedUpdate () {
		
	//----questions


		//regarder l'image sur le mur


	if (reponses.q1active==true)
	{	parchemin_animation.i=1;
// Most question blocks pass their number to parchemin_animation.i (1, 2, 3, 4, 6) and raise
// suprtableau; the q5 block raises only suprtableau, and the q7 to q9 blocks set neither.
parchemin_animation.suprtableau=true;
		for (LoopIndex=0;LoopIndex<=9;LoopIndex++)	{
		
		 activateobject10[LoopIndex].active=true;
		 }
		 
		 for (LoopIndex=11;LoopIndex<=16;LoopIndex++)	{
		 
		 activateobject10[LoopIndex].active=true;
		 }
		 
		for (LoopIndex=0;LoopIndex<=5;LoopIndex++)	{
		activateobject3[LoopIndex].active=true;
		
		// The flag is cleared on the first pass, but the loop still finishes; because it stays
		// false afterwards, the block runs once per raise.
		reponses.q1active=false;
		
		
		 }
		StartCoroutine(questionattente()); 
		}
	
	//----atelier
	if (reponses.q2active==true)
	{
	parchemin_animation.i=2;
	parchemin_animation.suprtableau=true;
StartCoroutine(questionattente()); 
	  
		
		changeposition.valeur=2;
		for (LoopIndex=8;LoopIndex<=11;LoopIndex++)	{
			// These two assignments repeat on every pass of the loop with the same result.
			activateobject4[0].active=true;
			activateobject4[12].active=false;
			 activateobject4[LoopIndex].active=true;
			 reponses.q2active=false;
			 
			 }
		for (LoopIndex=17;LoopIndex<=25;LoopIndex++)	{
			
			 activateobject10[LoopIndex].active=true;
			 }
			 activateobject2[1].active=false;
		// This loop covers the single index 0.
		for (LoopIndex=0;LoopIndex<=0;LoopIndex++)	{activateobject5[LoopIndex].active=false;
		reponses.q2active=false;}
		
		}
		
				if (reponses.q3active==true)
	{
		
		parchemin_animation.suprtableau=true;
		parchemin_animation.i=3;
		for (LoopIndex=26;LoopIndex<=39;LoopIndex++)	{
			
			 activateobject10[LoopIndex].active=true;
			 }
			 	StartCoroutine(questionattente()); 
		for (LoopIndex=0;LoopIndex<=10;LoopIndex++)	{activateobject6[LoopIndex].active=true;
		reponses.q3active=false;}
		}
		
		//la nacelle
		if (reponses.q4active==true)
	{StartCoroutine(questionattente()); 
		parchemin_animation.i=4;
		parchemin_animation.suprtableau=true;
		for (LoopIndex=40;LoopIndex<=42;LoopIndex++)	{
			
			 activateobject10[LoopIndex].active=true;
			 }

		for (LoopIndex=0;LoopIndex<=6;LoopIndex++)	{activateobject7[LoopIndex].active=true;
		reponses.q4active=false;}
		
		}
		
		//village de neige
		if (reponses.q5active==true)
	{	parchemin_animation.suprtableau=true;
		StartCoroutine(questionattente()); 
		// Reveals activateobject10[43..83], the largest single range here at 41 objects.
		for (LoopIndex=43;LoopIndex<=83;LoopIndex++)	{
			 activateobject10[LoopIndex].active=true;
			 }
			 
		
		for (LoopIndex=1;LoopIndex<=4;LoopIndex++)	{activateobject5[LoopIndex].active=true; }
		for (LoopIndex=0;LoopIndex<=1;LoopIndex++)	{
			activateobject9[LoopIndex].active=false;
		activateobject8[LoopIndex].active=true;}
			activateobject8[5].active=true;
		reponses.q5active=false;
		// Hides activateobject9[32] and [33] about three seconds later; activate-obj10 and
		// activate-obj15 are the triggers that showed them.
		StartCoroutine(attente());
		}

		// qstadeactive only runs the one-second collider change and reveals no objects.
		if (reponses.qstadeactive==true)
		{
		    StartCoroutine(questionattente());
		    reponses.qstadeactive=false;
		}

	if (reponses.q6active==true)
	{	parchemin_animation.suprtableau=true;
	parchemin_animation.i=6;
	StartCoroutine(questionattente()); 
		activateobject9[0].active=true;
		activateobject9[11].active=true;
		for(LoopIndex=84;LoopIndex<=90;LoopIndex++){
		activateobject10[LoopIndex].active=true;}
		for(LoopIndex=20;LoopIndex<=24;LoopIndex++){
		activateobject9[LoopIndex].active=true;
		Destroy(activateobject9[25]);
		reponses.q6active=false;}
	

		}
		//Isba
		if (reponses.q7active==true)
	{	StartCoroutine(questionattente()); 
		// Reveals activateobject10[91..116]; the q8 and q9 blocks below only run questionattente.
		for(LoopIndex=91;LoopIndex<=116;LoopIndex++){
		activateobject10[LoopIndex].active=true;}
		
		for(LoopIndex=33;LoopIndex<=38;LoopIndex++){
		activateobject9[LoopIndex].active=true;
		reponses.q7active=false;}
		for(LoopIndex=49;LoopIndex<=50;LoopIndex++)	{
		activateobject9[LoopIndex].active=true;
		}
		activateobject8[4].active=false;

		}
		if (reponses.q8active==true)
	{	StartCoroutine(questionattente()); 
		reponses.q8active=false;

		}
		if (reponses.q9active==true)
	{	StartCoroutine(questionattente()); 
		reponses.q9active=false;

}
		
		
		
	}
	
	IEnumerator attente ()
	{
	yield return new WaitForSeconds(2.97f);
	activateobject9[32].active=false;
	activateobject9[33].active=false;
	}

}
