/*
 * Checks each answer the player gives against a fixed table of expected choices. On a match it
 * starts the puzzle element tied to the current step and moves the route flags on; on a mismatch
 * it resets every question step and raises the flags for a fall. Start fills the static
 * AnswerTable, stops each object's animation and sets one-shot wrap modes. Update judges an answer
 * when random.test is raised, then starts all seven animation coroutines every frame; each
 * coroutine acts only if Update raised its animationQ flag, and it clears that flag before its
 * first wait. Other scripts' state is read and written through their static fields, and this class
 * exposes its progress through static q*active and destination flags.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class reponses : MonoBehaviour {
	/// <summary>
	/// Start stops QuestionObject1 to QuestionObject9 and reads named clips from their legacy
	/// Animation components, so these must be assigned and hold those clips. QuestionObject10 is
	/// used only by animation7, which plays "ouvre-portestade".
	/// </summary>
	public GameObject QuestionObject1;
	public GameObject QuestionObject2;
	public GameObject QuestionObject3;
	public GameObject QuestionObject4;
	public GameObject QuestionObject5;
	public GameObject QuestionObject6;
	public GameObject QuestionObject7;
	public GameObject QuestionObject8;
	public GameObject QuestionObject9;
	public GameObject QuestionObject10;
	
	/// <summary>
	/// Pairing of flags with coroutines: Q1 with animation1, Q2 with animation4, Q3 with animation,
	/// Q5 with animation3, Q6 with animation2, Q7 with animation7 and Q8 with animation5. There is
	/// no Q4 flag.
	/// </summary>
	public bool animationQ1;
	public bool animationQ2;
	public bool animationQ3;
	public bool animationQ5;
	public bool animationQ6;
	public bool animationQ7;
	public bool animationQ8;
	
	/// <summary>
	/// Its collider's isTrigger is turned off in each of the ten step branches of Update, so after
	/// a correct answer it no longer behaves as a trigger.
	/// </summary>
	public GameObject questions;
	/// <summary>
	/// Deactivated only at step 5, in the same frame in which animationQ5 and cameraactive2 are
	/// raised.
	/// </summary>
	public GameObject blocpont;
	
	[System.NonSerialized]
	public static bool q1active;
	[System.NonSerialized]
	public static bool q2active;
	[System.NonSerialized]
	public static bool q3active;
	[System.NonSerialized]
	public static bool q4active;
	[System.NonSerialized]
	public static bool q5active;
	[System.NonSerialized]
	public static bool q6active;
	[System.NonSerialized]
	public static bool q7active;
	[System.NonSerialized]
	public static bool q8active;
	[System.NonSerialized]
	public static bool q9active;
	[System.NonSerialized]
	public static bool qstadeactive;
	
	/// <summary>
	/// Hidden by both bridge sequences, animation2 and animation3, for their full three seconds. If
	/// the two overlap, whichever finishes first makes it visible again.
	/// </summary>
	public GameObject cacheobject;
	
	/// <summary>
	/// Index 0 plays on a correct answer, 1 on a wrong one, 2 in animation1, animation5 and
	/// animation7, and 3 in animation and animation4. The array therefore needs at least four
	/// clips, or the indexing throws.
	/// </summary>
	public AudioClip[] sound;
		
	[System.NonSerialized]
	public static bool destination1;
	[System.NonSerialized]
	public static bool destination2;
	[System.NonSerialized]
	public static bool destination3;
	[System.NonSerialized]
	public static bool destination4;
	[System.NonSerialized]
	public static bool destination5;
	[System.NonSerialized]
	public static bool destination6;
	[System.NonSerialized]
	public static bool destination7;
	[System.NonSerialized]
	public static bool destination8;
	[System.NonSerialized]
	public static bool destination9;
	[System.NonSerialized]
	public static bool destination10;
	[System.NonSerialized]
	public static bool destination11;
	[System.NonSerialized]
	public static bool destinationstade;
	
	[System.NonSerialized]
	public static UnityScript.Lang.Array AnswerTable = new UnityScript.Lang.Array();
	
	[System.NonSerialized]
	public static bool restart;
	[System.NonSerialized]
	public static bool destination0=true;
	
	
	/// <summary>
	/// If a clip name below is missing, the Animation indexer returns null and setting wrapMode
	/// throws. Start then stops at that point, leaving the later objects neither stopped nor
	/// prepared.
	/// </summary>
	public virtual void Start(){
				// Cleared on load so that a restart request left over from before does not replay
				// the "restart" clip in the first frame.
				restart = false;
	
	// The length is set to 502 before the Push, so the pushed string lands at index 502 and
	// indices 0 to 501 are then overwritten with the answers below; the table ends up with 503
	// entries.
	AnswerTable.length=502;
   	AnswerTable.Push("Hello");
	// Each entry is the expected choice (1, 2 or 3) for the question whose index is drawn into
	// collision.random; Update compares it with random.valueR, so an index outside 0 to 502 fails
	// on lookup.
	AnswerTable[0]=2;
	AnswerTable[1]=2;
	AnswerTable[2]=3;
	AnswerTable[3]=2;
	AnswerTable[4]=1;
	AnswerTable[5]=3;
	AnswerTable[6]=2;
	AnswerTable[7]=1;
	AnswerTable[8]=2;
	AnswerTable[9]=2;
	AnswerTable[10]=1;
	AnswerTable[11]=2;
	AnswerTable[12]=1;
	AnswerTable[13]=2;
	AnswerTable[14]=1;
	AnswerTable[15]=1;
	AnswerTable[16]=2;
	AnswerTable[17]=2;
	AnswerTable[18]=1;
	AnswerTable[19]=3;
	AnswerTable[20]=3;
	AnswerTable[21]=3;
	AnswerTable[22]=2;
	AnswerTable[23]=3;
	AnswerTable[24]=3;
	AnswerTable[25]=1;
	AnswerTable[26]=3;
	AnswerTable[27]=3;
	AnswerTable[28]=1;
	AnswerTable[29]=2;
	AnswerTable[30]=2;
	AnswerTable[31]=3;
	AnswerTable[32]=2;
	AnswerTable[33]=1;
	AnswerTable[34]=3;
	AnswerTable[35]=2;
	AnswerTable[36]=1;
	AnswerTable[37]=1;
	AnswerTable[38]=2;
	AnswerTable[39]=3;
	AnswerTable[40]=1;
	AnswerTable[41]=2;
	AnswerTable[42]=2;
	AnswerTable[43]=3;
	AnswerTable[44]=3;
	AnswerTable[45]=3;
	AnswerTable[46]=1;
	AnswerTable[47]=3;
	AnswerTable[48]=2;
	AnswerTable[49]=3;
	AnswerTable[50]=2;
	AnswerTable[51]=2;
	AnswerTable[52]=3;
	AnswerTable[53]=3;
	AnswerTable[54]=1;
	AnswerTable[55]=3;
	AnswerTable[56]=2;
	AnswerTable[57]=3;
	AnswerTable[58]=1;
	AnswerTable[59]=1;
	AnswerTable[60]=2;
	AnswerTable[61]=3;
	AnswerTable[62]=2;
	AnswerTable[63]=3;
	AnswerTable[64]=3;
	AnswerTable[65]=2;
	AnswerTable[66]=3;
	AnswerTable[67]=3;
	AnswerTable[68]=1;
	AnswerTable[69]=3;
	AnswerTable[70]=1;
	AnswerTable[71]=2;
	AnswerTable[72]=3;
	AnswerTable[73]=2;
	AnswerTable[74]=1;
	AnswerTable[75]=1;
	AnswerTable[76]=1;
	AnswerTable[77]=3;
	AnswerTable[78]=2;
	AnswerTable[79]=1;
	AnswerTable[80]=3;
	AnswerTable[81]=1;
	AnswerTable[82]=3;
	AnswerTable[83]=1;
	AnswerTable[84]=3;
	AnswerTable[85]=3;
	AnswerTable[86]=1;
	AnswerTable[87]=2;
	AnswerTable[88]=3;
	AnswerTable[89]=1;
	AnswerTable[90]=1;
	AnswerTable[91]=2;
	AnswerTable[92]=3;
	AnswerTable[93]=1;
	AnswerTable[94]=2;
	AnswerTable[95]=3;
	AnswerTable[96]=2;
	AnswerTable[97]=2;
	AnswerTable[98]=2;
	AnswerTable[99]=2;
	AnswerTable[100]=3;
	AnswerTable[101]=3;
	AnswerTable[102]=1;
	AnswerTable[103]=3;
	AnswerTable[104]=2;
	AnswerTable[105]=2;
	AnswerTable[106]=2;
	AnswerTable[107]=1;
	AnswerTable[108]=1;
	AnswerTable[109]=3;
	AnswerTable[110]=2;
	AnswerTable[111]=1;
	AnswerTable[112]=2;
	AnswerTable[113]=1;
	AnswerTable[114]=3;
	AnswerTable[115]=3;
	AnswerTable[116]=2;
	AnswerTable[117]=2;
	AnswerTable[118]=3;
	AnswerTable[119]=1;
	AnswerTable[120]=2;
	AnswerTable[121]=2;
	AnswerTable[122]=1;
	AnswerTable[123]=3;
	AnswerTable[124]=2;
	AnswerTable[125]=1;
	AnswerTable[126]=3;
	AnswerTable[127]=3;
	AnswerTable[128]=3;
	AnswerTable[129]=1;
	AnswerTable[130]=3;
	AnswerTable[131]=2;
	AnswerTable[132]=3;
	AnswerTable[133]=3;
	AnswerTable[134]=2;
	AnswerTable[135]=1;
	AnswerTable[136]=3;
	AnswerTable[137]=1;
	AnswerTable[138]=2;
	AnswerTable[139]=3;
	AnswerTable[140]=3;
	AnswerTable[141]=2;
	AnswerTable[142]=2;
	AnswerTable[143]=3;
	AnswerTable[144]=2;
	AnswerTable[145]=2;
	AnswerTable[146]=2;
	AnswerTable[147]=3;
	AnswerTable[148]=2;
	AnswerTable[149]=2;
	AnswerTable[150]=2;
	AnswerTable[151]=1;
	AnswerTable[152]=2;
	AnswerTable[153]=3;
	AnswerTable[154]=1;
	AnswerTable[155]=3;
	AnswerTable[156]=1;
	AnswerTable[157]=2;
	AnswerTable[158]=2;
	AnswerTable[159]=3;
	AnswerTable[160]=2;
	AnswerTable[161]=3;
	AnswerTable[162]=1;
	AnswerTable[163]=1;
	AnswerTable[164]=3;
	AnswerTable[165]=1;
	AnswerTable[166]=1;
	AnswerTable[167]=1;
	AnswerTable[168]=3;
	AnswerTable[169]=1;
	AnswerTable[170]=3;
	AnswerTable[171]=1;
	AnswerTable[172]=2;
	AnswerTable[173]=1;
	AnswerTable[174]=1;
	AnswerTable[175]=1;
	AnswerTable[176]=2;
	AnswerTable[177]=3;
	AnswerTable[178]=3;
	AnswerTable[179]=3;
	AnswerTable[180]=3;
	AnswerTable[181]=3;
	AnswerTable[182]=2;
	AnswerTable[183]=2;
	AnswerTable[184]=2;
	AnswerTable[185]=2;
	AnswerTable[186]=3;
	AnswerTable[187]=1;
	AnswerTable[188]=1;
	AnswerTable[189]=3;
	AnswerTable[190]=1;
	AnswerTable[191]=2;
	AnswerTable[192]=3;
	AnswerTable[193]=2;
	AnswerTable[194]=2;
	AnswerTable[195]=3;
	AnswerTable[196]=2;
	AnswerTable[197]=2;
	AnswerTable[198]=1;
	AnswerTable[199]=3;
	AnswerTable[200]=1;
	AnswerTable[201]=3;
	AnswerTable[202]=3;
	AnswerTable[203]=2;
	AnswerTable[204]=3;
	AnswerTable[205]=1;
	AnswerTable[206]=3;
	AnswerTable[207]=2;
	AnswerTable[208]=3;
	AnswerTable[209]=1;
	AnswerTable[210]=2;
	AnswerTable[211]=1;
	AnswerTable[212]=2;
	AnswerTable[213]=3;
	AnswerTable[214]=2;
	AnswerTable[215]=1;
	AnswerTable[216]=2;
	AnswerTable[217]=3;
	AnswerTable[218]=1;
	AnswerTable[219]=1;
	AnswerTable[220]=3;
	AnswerTable[221]=2;
	AnswerTable[222]=3;
	AnswerTable[223]=1;
	AnswerTable[224]=3;
	AnswerTable[225]=2;
	AnswerTable[226]=1;
	AnswerTable[227]=3;
	AnswerTable[228]=1;
	AnswerTable[229]=3;
	AnswerTable[230]=2;
	AnswerTable[231]=1;
	AnswerTable[232]=1;
	AnswerTable[233]=3;
	AnswerTable[234]=2;
	AnswerTable[235]=2;
	AnswerTable[236]=2;
	AnswerTable[237]=3;
	AnswerTable[238]=2;
	AnswerTable[239]=3;
	AnswerTable[240]=1;
	AnswerTable[241]=3;
	AnswerTable[242]=2;
	AnswerTable[243]=3;
	AnswerTable[244]=2;
	AnswerTable[245]=1;
	AnswerTable[246]=2;
	AnswerTable[247]=3;
	AnswerTable[248]=2;
	AnswerTable[249]=1;
	AnswerTable[250]=3;
	AnswerTable[251]=2;
	AnswerTable[252]=3;
	AnswerTable[253]=1;
	AnswerTable[254]=3;
	AnswerTable[255]=1;
	AnswerTable[256]=1;
	AnswerTable[257]=2;
	AnswerTable[258]=1;
	AnswerTable[259]=2;
	AnswerTable[260]=2;
	AnswerTable[261]=1;
	AnswerTable[262]=3;
	AnswerTable[263]=2;
	AnswerTable[264]=3;
	AnswerTable[265]=2;
	AnswerTable[266]=3;
	AnswerTable[267]=1;
	AnswerTable[268]=2;
	AnswerTable[269]=3;
	AnswerTable[270]=2;
	AnswerTable[271]=1;
	AnswerTable[272]=2;
	AnswerTable[273]=3;
	AnswerTable[274]=3;
	AnswerTable[275]=2;
	AnswerTable[276]=1;
	AnswerTable[277]=3;
	AnswerTable[278]=1;
	AnswerTable[279]=2;
	AnswerTable[280]=1;
	AnswerTable[281]=2;
	AnswerTable[282]=3;
	AnswerTable[283]=1;
	AnswerTable[284]=2;
	AnswerTable[285]=1;
	AnswerTable[286]=1;
	AnswerTable[287]=2;
	AnswerTable[288]=1;
	AnswerTable[289]=3;
	AnswerTable[290]=3;
	AnswerTable[291]=1;
	AnswerTable[292]=3;
	AnswerTable[293]=2;
	AnswerTable[294]=3;
	AnswerTable[295]=3;
	AnswerTable[296]=1;
	AnswerTable[297]=2;
	AnswerTable[298]=3;
	AnswerTable[299]=1;
	AnswerTable[300]=3;
	AnswerTable[301]=2;
	AnswerTable[302]=1;
	AnswerTable[303]=1;
	AnswerTable[304]=1;
	AnswerTable[305]=2;
	AnswerTable[306]=1;
	AnswerTable[307]=3;
	AnswerTable[308]=3;
	AnswerTable[309]=3;
	AnswerTable[310]=1;
	AnswerTable[311]=2;
	AnswerTable[312]=1;
	AnswerTable[313]=1;
	AnswerTable[314]=3;
	AnswerTable[315]=1;
	AnswerTable[316]=2;
	AnswerTable[317]=1;
	AnswerTable[318]=2;
	AnswerTable[319]=3;
	AnswerTable[320]=2;
	AnswerTable[321]=3;
	AnswerTable[322]=2;
	AnswerTable[323]=2;
	AnswerTable[324]=3;
	AnswerTable[325]=3;
	AnswerTable[326]=2;
	AnswerTable[327]=3;
	AnswerTable[328]=2;
	AnswerTable[329]=2;
	AnswerTable[330]=1;
	AnswerTable[331]=2;
	AnswerTable[332]=2;
	AnswerTable[333]=3;
	AnswerTable[334]=2;
	AnswerTable[335]=1;
	AnswerTable[336]=3;
	AnswerTable[337]=3;
	AnswerTable[338]=1;
	AnswerTable[339]=1;
	AnswerTable[340]=1;
	AnswerTable[341]=2;
	AnswerTable[342]=1;
	AnswerTable[343]=3;
	AnswerTable[344]=2;
	AnswerTable[345]=3;
	AnswerTable[346]=2;
	AnswerTable[347]=1;
	AnswerTable[348]=2;
	AnswerTable[349]=2;
	AnswerTable[350]=2;
	AnswerTable[351]=1;
	AnswerTable[352]=2;
	AnswerTable[353]=1;
	AnswerTable[354]=2;
	AnswerTable[355]=1;
	AnswerTable[356]=3;
	AnswerTable[357]=2;
	AnswerTable[358]=1;
	AnswerTable[359]=2;
	AnswerTable[360]=2;
	AnswerTable[361]=1;
	AnswerTable[362]=2;
	AnswerTable[363]=3;
	AnswerTable[364]=1;
	AnswerTable[365]=1;
	AnswerTable[366]=2;
	AnswerTable[367]=3;
	AnswerTable[368]=3;
	AnswerTable[369]=2;
	AnswerTable[370]=2;
	AnswerTable[371]=2;
	AnswerTable[372]=3;
	AnswerTable[373]=2;
	AnswerTable[374]=2;
	AnswerTable[375]=3;
	AnswerTable[376]=2;
	AnswerTable[377]=3;
	AnswerTable[378]=3;
	AnswerTable[379]=1;
	AnswerTable[380]=2;
	AnswerTable[381]=3;
	AnswerTable[382]=1;
	AnswerTable[383]=2;
	AnswerTable[384]=2;
	AnswerTable[385]=3;
	AnswerTable[386]=2;
	AnswerTable[387]=1;
	AnswerTable[388]=3;
	AnswerTable[389]=1;
	AnswerTable[390]=3;
	AnswerTable[391]=2;
	AnswerTable[392]=3;
	AnswerTable[393]=1;
	AnswerTable[394]=3;
	AnswerTable[395]=2;
	AnswerTable[396]=1;
	AnswerTable[397]=2;
	AnswerTable[398]=2;
	AnswerTable[399]=3;
	AnswerTable[400]=2;
	AnswerTable[401]=3;
	AnswerTable[402]=3;
	AnswerTable[403]=1;
	AnswerTable[404]=2;
	AnswerTable[405]=1;
	AnswerTable[406]=2;
	AnswerTable[407]=3;
	AnswerTable[408]=2;
	AnswerTable[409]=1;
	AnswerTable[410]=2;
	AnswerTable[411]=2;
	AnswerTable[412]=1;
	AnswerTable[413]=2;
	AnswerTable[414]=1;
	AnswerTable[415]=1;
	AnswerTable[416]=3;
	AnswerTable[417]=3;
	AnswerTable[418]=2;
	AnswerTable[419]=3;
	AnswerTable[420]=3;
	AnswerTable[421]=1;
	AnswerTable[422]=2;
	AnswerTable[423]=3;
	AnswerTable[424]=2;
	AnswerTable[425]=3;
	AnswerTable[426]=2;
	AnswerTable[427]=3;
	AnswerTable[428]=2;
	AnswerTable[429]=1;
	AnswerTable[430]=2;
	AnswerTable[431]=1;
	AnswerTable[432]=3;
	AnswerTable[433]=3;
	AnswerTable[434]=1;
	AnswerTable[435]=2;
	AnswerTable[436]=2;
	AnswerTable[437]=3;
	AnswerTable[438]=2;
	AnswerTable[439]=3;
	AnswerTable[440]=2;
	AnswerTable[441]=2;
	AnswerTable[442]=1;
	AnswerTable[443]=1;
	AnswerTable[444]=3;
	AnswerTable[445]=1;
	AnswerTable[446]=2;
	AnswerTable[447]=1;
	AnswerTable[448]=1;
	AnswerTable[449]=1;
	AnswerTable[450]=1;
	AnswerTable[451]=3;
	AnswerTable[452]=3;
	AnswerTable[453]=3;
	AnswerTable[454]=2;
	AnswerTable[455]=3;
	AnswerTable[456]=3;
	AnswerTable[457]=2;
	AnswerTable[458]=1;
	AnswerTable[459]=1;
	AnswerTable[460]=2;
	AnswerTable[461]=3;
	AnswerTable[462]=1;
	AnswerTable[463]=3;
	AnswerTable[464]=3;
	AnswerTable[465]=2;
	AnswerTable[466]=3;
	AnswerTable[467]=3;
	AnswerTable[468]=3;
	AnswerTable[469]=1;
	AnswerTable[470]=1;
	AnswerTable[471]=2;
	AnswerTable[472]=1;
	AnswerTable[473]=1;
	AnswerTable[474]=2;
	AnswerTable[475]=1;
	AnswerTable[476]=3;
	AnswerTable[477]=2;
	AnswerTable[478]=1;
	AnswerTable[479]=3;
	AnswerTable[480]=1;
	AnswerTable[481]=2;
	AnswerTable[482]=3;
	AnswerTable[483]=3;
	AnswerTable[484]=2;
	AnswerTable[485]=3;
	AnswerTable[486]=3;
	AnswerTable[487]=3;
	AnswerTable[488]=2;
	AnswerTable[489]=1;
	AnswerTable[490]=3;
	AnswerTable[491]=2;
	AnswerTable[492]=1;
	AnswerTable[493]=1;
	AnswerTable[494]=2;
	AnswerTable[495]=3;
	AnswerTable[496]=3;
	AnswerTable[497]=2;
	AnswerTable[498]=3;
	AnswerTable[499]=1;
	AnswerTable[500]=2;
	AnswerTable[501]=3;
	
	
	// Each animation is stopped so nothing plays on load, and the clips used later are set to play
	// once so doors and rocks stay in their end pose.
	QuestionObject1.animation.Stop();
	QuestionObject1.animation["ouvre"].wrapMode= WrapMode.Once;
	QuestionObject1.animation["restart"].wrapMode= WrapMode.Once;
	
	QuestionObject2.animation.Stop();
	
	QuestionObject3.animation.Stop();
	QuestionObject3.animation["rocher02"].wrapMode = WrapMode.Once;
	
	QuestionObject4.animation.Stop();
	QuestionObject4.animation["rocher03"].wrapMode = WrapMode.Once;
	
	QuestionObject5.animation.Stop();
	QuestionObject5.animation["pont01"].wrapMode = WrapMode.Once;
	
	QuestionObject6.animation.Stop();
	QuestionObject6.animation["pont02"].wrapMode = WrapMode.Once;
	
	QuestionObject7.animation.Stop();
	QuestionObject7.animation["rocher04"].wrapMode = WrapMode.Once;
	
	QuestionObject8.animation.Stop();
	QuestionObject8.animation["porte02"].wrapMode= WrapMode.Once;
	
	QuestionObject9.animation.Stop();
	QuestionObject9.animation["porte03"].wrapMode=WrapMode.Once;
	}
	
	
	//1
	public virtual IEnumerator animation1 (){
		if(animationQ1==true){
			q1active=true;
			// The camera control is paused for the three seconds the camera is showing the door,
			// and released only after the clip has had two seconds to play.
			CameraRelativeControl.pause=true;
			animationQ1=false;
			
			yield return new WaitForSeconds(1);
			audio.PlayOneShot(sound[2]);
			QuestionObject1.animation.CrossFade("ouvre");
			
			yield return new WaitForSeconds(2);
			camerascript.cameraactive1=false;
			CameraRelativeControl.pause=false;
			q1active=false;
			
			// Raised for three seconds and then lowered again, so other scripts see it as a short
			// pulse.
			AutoType.RamasseParchemin=true;
			yield return new WaitForSeconds(3);
			AutoType.RamasseParchemin=false;
		}
	}
	
	/// <summary>
	/// Uses the animationQ3 flag but plays QuestionObject4's "rocher03" clip; it is linked to
	/// question 4 in Update.
	/// </summary>
	public virtual IEnumerator animation(){
		if(animationQ3==true){
			q4active=true;
			CameraRelativeControl.pause=true;
			animationQ3=false;
			
			yield return new WaitForSeconds(1);
			audio.PlayOneShot(sound[3]);
			QuestionObject4.animation.CrossFade("rocher03");
			yield return new WaitForSeconds (2);
			// Lowers the cameraactive flag that the step 4 branch of Update raised. Raising
			// effacequestion again here comes three seconds after Update first set it.
			camerascript.cameraactive=false;
			CameraRelativeControl.pause=false;
			collision.effacequestion=true;
			q4active=false;
		}
	}
	
	/// <summary>
	/// Runs for step value 7, whose branch raises animationQ6 and cameraactive3. "pont02"
	/// crossfades at 1 s, and cameraactive3 drops at 3 s together with the pause.
	/// </summary>
	public virtual IEnumerator animation2(){
		if(animationQ6 == true){
			CameraRelativeControl.pause=true;
			q6active=true;
			animationQ6=false;
			
			// cacheobject is hidden while the bridge lowers and shown again two seconds later.
			cacheobject.active=false;
			yield return new WaitForSeconds(1);
			QuestionObject6.animation.CrossFade("pont02");
			
			yield return new WaitForSeconds(2);
			cacheobject.active=true;
			camerascript.cameraactive3=false;
			CameraRelativeControl.pause=false;
			collision.effacequestion=true;
			q6active=false;
		}
	}

	/// <summary>
	/// Runs for step value 5, whose branch also deactivates blocpont. Unlike the rock and door
	/// sequences, neither bridge sequence plays a sound clip.
	/// </summary>
	public virtual IEnumerator animation3(){
		if(animationQ5 == true){
			// Sets parchemin_animation.i to 5 before anything else so the scroll state matches
			// this bridge.
			parchemin_animation.i=5;
			q5active=true;
			CameraRelativeControl.pause=true;
			animationQ5=false;
			
			cacheobject.active=false;
			yield return new WaitForSeconds(1);
			QuestionObject5.animation.CrossFade("pont01");

			yield return new WaitForSeconds(2);
			cacheobject.active=true;
			CameraRelativeControl.pause=false;
			camerascript.cameraactive2=false;
			collision.effacequestion=true;
			q5active=false;
		}
	}
	
	/// <summary>
	/// Runs for step value 2 and crossfades QuestionObject2's "rocher01_anim" at 1 s. At 3 s it
	/// lowers camerascript.cameraactive1, the same camera flag that step 1 uses.
	/// </summary>
	public virtual IEnumerator animation4(){
		if(animationQ2 == true){
			q2active=true;
			CameraRelativeControl.pause=true;
			animationQ2=false;

			yield return new WaitForSeconds(1);
			audio.PlayOneShot(sound[3]);
			QuestionObject2.animation.CrossFade("rocher01_anim");	
			
			yield return new WaitForSeconds(2);
			camerascript.cameraactive1=false;
			CameraRelativeControl.pause=false;
			collision.effacequestion=true;
			q2active=false;
			
		}
	}
	
	/// <summary>
	/// Runs for step value 9, whose branch raises animationQ8 and cameraactive4. The
	/// parchemin_animation.i write happens before the first wait, so it takes effect in the same
	/// frame as the correct answer.
	/// </summary>
	public virtual IEnumerator animation5(){
		if(animationQ8 == true){
			q8active=true;
			animationQ8=false;
			
			parchemin_animation.i=8;
			
			CameraRelativeControl.pause=true;
			
			yield return new WaitForSeconds(1);
			audio.PlayOneShot(sound[2]);
			QuestionObject8.animation.CrossFade("porte02");
			
			yield return new WaitForSeconds(2);
			camerascript.cameraactive4=false;
			CameraRelativeControl.pause=false;

			collision.effacequestion=true;
			q8active=false;
		}
	}
	
	/// <summary>
	/// Runs for step value 6 and animates QuestionObject10. No q*active flag is touched here, so
	/// the qstadeactive flag raised by Update is left true.
	/// </summary>
	public virtual IEnumerator animation7(){
		if(animationQ7 == true){
			animationQ7=false;
			
			CameraRelativeControl.pause=true;
			
			yield return new WaitForSeconds(1);
			audio.PlayOneShot(sound[2]);
			QuestionObject10.animation.CrossFade("ouvre-portestade");
			
			yield return new WaitForSeconds(2);
			camerascript.cameraactivestade=false;
			CameraRelativeControl.pause=false;

			collision.effacequestion=true;
		}
	}
	
	
	/// <summary>
	/// Within a frame the answer is judged before the coroutines start. A flag raised by a correct
	/// answer is therefore seen by the coroutine started in that same frame, which runs up to its
	/// first wait at once.
	/// </summary>
	public virtual void Update () {
		// random.test is raised elsewhere once the player has picked an answer; it is cleared on
		// both branches, so each answer is judged only once.
		if(random.test==true){
			// Boo's equality operator is used because AnswerTable holds boxed objects; it compares
			// values, so a boxed 2 and an int 2 count as equal.
			if(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(AnswerTable[collision.random], random.valueR)){
				
				// Game time and the player are unpaused before any sequence starts, since the
				// question screen had them stopped.
				Time.timeScale=1;
					Perso.pause=false;
				score.ajoutscore=true;
				collision.effacequestion=true;	
				audio.PlayOneShot(sound[0]);
				
				// Together with the score and sound lines above, this runs for every correct
				// answer, whatever the value of collision.question1.
				distancequestion.suprtableau=true;
			
			//1
			if (collision.question1==1){
				// collision.question1 picks the step. Each branch turns the questions collider
				// solid, zeroes one collision.questionN, shifts the destination flags and raises
				// what starts that step's animation. Example: value 4 raises animationQ3 and
				// cameraactive, so animation() plays "rocher03" on QuestionObject4 one second
				// later. A value outside 1 to 10 matches no branch, and only the shared resets
				// below run.
				questions.collider.isTrigger=false;
				
				// A second clear, after the one above, so the question is removed even if the
				// earlier one has already been consumed.
				collision.effacequestion=true;
				
				camerascript.cameraactive1=true;
				animationQ1=true;
				
				// Set to 0 so this branch cannot run again for the next answer.
				collision.question1=0;
				
				destination1=false;
				destination2=true;
			}
			
			//2
			else if(collision.question1==2){
				// Value 2 zeroes collision.question2 rather than question1, and raises
				// animationQ2, which animation4 acts on. No camera flag is raised in this branch.
				questions.collider.isTrigger=false;
				
				animationQ2=true;
				
				destination2=false;
				destination3=true;
				
				collision.question2=0;
				destination3=true;
				}
			
			//3
			else if(collision.question1==3){
				// Questions 3, 8 and 10 play their clip straight away instead of going through a
				// coroutine, so they get no camera pause and no delay.
				QuestionObject3.animation.CrossFade("rocher02");
				random.indicationbool5=true;
				questions.collider.isTrigger=false;
				
				q3active=true;
				
				destination3=false;
				destination4=true;
				
				collision.question3=0;
				}
			
			//4
			else if(collision.question1==4){
				questions.collider.isTrigger=false;
				
				destination4=false;
				destination5=true;
				collision.question4=0;
				
				animationQ3=true;
				
				camerascript.cameraactive=true;
				}
			
			//5
			else if(collision.question1==5){
				questions.collider.isTrigger=false;
				// Turned off before the bridge sequence begins, so the object is gone from the
				// first frame of the step.
				blocpont.active=false;
				
				destination5=false;
				destinationstade=true;
				
				collision.question5=0;
				
				camerascript.cameraactive2=true;
				
				animationQ5=true;
			}
			//10
			else if(collision.question1==6){
				// Value 6 zeroes collision.question10, and its sequence is animation7 on
				// QuestionObject10. Values 7, 8, 9 and 10 then zero question6, question7,
				// question8 and question9 respectively.
				questions.collider.isTrigger=false;
				
				destinationstade=false;
				qstadeactive=true;
				
				animationQ7=true;
				
				destination6=false;
				destination7=true;
				
				camerascript.cameraactivestade=true;
				
				collision.question10=0;
			}
			
			//6
			else if(collision.question1==7){
				questions.collider.isTrigger=false;
				
				destination7=false;
				destination8=true;
				
				collision.question6=0;
				
				camerascript.cameraactive3=true;
				
				animationQ6=true;
			}
			//7 
			else if(collision.question1==8){
				// Value 8 plays "rocher04" at once with no sound. That clip was set to play once
				// in Start, so it holds its last pose.
				questions.collider.isTrigger=false;
				
				destination8=false;
				destination9=true;
				
				q7active=true;
				
				QuestionObject7.animation.CrossFade("rocher04");
				
				collision.question7=0;
			}
			//8
			else if(collision.question1==9){
				questions.collider.isTrigger=false;
				
				destination9=false;
				// Step 9 leads back to destination7 rather than moving on to a new one.
				destination7=true;
				
				camerascript.cameraactive4=true;
				
				animationQ8=true;
				
				collision.question8=0;
			}
			//9
			else if(collision.question1==10){
				questions.collider.isTrigger=false;
				
				q9active=true;
				
				// The final step clears every mid-route destination and sets both 10 and 11.
				destination7=false;
				destination8=false;
				destination9=false;
				destination11=true;
				destination10=true;
				
				QuestionObject9.animation.CrossFade("porte03");
				
				collision.question9=0;
				}
			
			
			// These shared reset flags are written after every branch so the next question starts
			// with no choice made and hint index 0.
			collision.effacequestion=true;
			collision.questionrandom=false;
			collision.choixreponse=false;
				collision.indice=0;
				
			random.test=false;
		}
		
		
		else if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(AnswerTable[collision.random], random.valueR)){
				Perso.pause=false;
			audio.PlayOneShot(sound[1]);
				
				// Every question step is set to 2 so the questions reset, and Timer.tombe makes
				// the player fall.
				collision.question1=2;
				// All ten collision.questionN fields get the same value 2, whichever step was
				// being asked.
				collision.question2=2;
				collision.question3=2;
				collision.question4=2;
				collision.question5=2;
				collision.question6=2;
				collision.question7=2;
				collision.question8=2;
				collision.question9=2;
				collision.question10=2;
				
				collision.indice = 0;
				
				// The positionjoueur and Timer flags are raised in the same frame as the
				// wrong-answer sound, before random.test is cleared.
				positionjoueur.textapparait=true;
				
				collision.choixreponse=false;
				Timer.tombe=true;
				
				
				random.test=false;
			}
			
		}
		
		// The coroutines are started here every frame; each one returns at once unless its
		// animationQ flag was set by the answer code above.
		StartCoroutine(animation1 ());
		StartCoroutine(animation ());
		StartCoroutine(animation2());
		StartCoroutine(animation3());
		StartCoroutine(animation4());
		
		// Starting order does not matter, since each coroutine checks only its own animationQ
		// flag. Two coroutines can still run at the same time if their flags are raised close
		// together.
		StartCoroutine(animation5());
		
		StartCoroutine(animation7());
		
		// The "restart" clip is played at most once per request because the flag is cleared right
		// after, whether or not it was set.
		if(restart==true){
		QuestionObject1.animation.CrossFade("restart");
		}
		restart=false;
	
	
	
				}
}
