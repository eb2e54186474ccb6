/*
 * Runs the level's countdown clock and shows it as minutes and seconds in a UIText label. Start
 * sets the budget to 120 seconds. Each FixedUpdate then derives the remaining time from the static
 * start value minus the time since level load, so penalties and bonuses move start rather than the
 * remaining time. Static flags raised by other classes (tombe, moin, addition) are consumed here,
 * and the clock either ends the level on time out or starts the finale while collision.memscore is
 * set.
 */
using UnityEngine;
using System.Collections;

[ System.Serializable]
public class Timer : MonoBehaviour
{
public string levelToLoad;
public string levelTofin;
public int  horloge;
public int  perte=5;
public int  mauvaisereponse=10;
static public int start;
public int second;
public int minut;
public GUIStyle style;

static public bool  addition=false;
static public bool tombe=false;
public float calcul;
public bool pertemps=false;

public Font iphone3;
public Font iphone4;
static public bool moin=false;

public GameObject text3d;

static public float audioStepLength;
static public bool LevelEndPending=false;
public static int temporimanente=300;
UITextInstance text1;
public int x;
public int y;
public UIText text ;
public string temps;
public Color macouleurchanger;

	// Use this for initialization
	 void  Start()
	{
    temporimanente=120;
	start=120;
	// The level's countdown starts here, so running out of time may end the level.
	LevelEndPending=true;
	addition=false;
		horloge=10;
		perte=5;
		if (Screen.width<800 && Screen.height<480)
			{style.font=iphone3;}
	  else {style.font=iphone4;
	  		 style.contentOffset=new Vector2(0,20);}
              collision.memscore=false;

		text=new UIText("showcard", "showcard.png");
		text.alignMode = UITextAlignMode.Center;
		macouleurchanger=Color.black;		

		// Label scale depends on screen width; widths below 640 and from 721 to 850 both fall to
		// the small layout in the last branch.
		if (Screen.width>=640 && Screen.width<=720) 	{text1 = text.addTextInstance (minut+": "+ second ,100,18,0.72f, 5, macouleurchanger);}
	else if (Screen.width>850)	{text1 = text.addTextInstance (minut+": "+ second ,150,20,0.67f, 5, macouleurchanger);}
	else text1 = text.addTextInstance (minut+": "+ second ,100,18,0.44f, 5, macouleurchanger);			

	
	}
	IEnumerator finale  ()
	{
				// After three seconds the camera is paused. Any remaining time leads to the extra
				// score, otherwise leftover parchments lead to their bonus, and only with neither
				// does the end level load three seconds later.
				yield return new WaitForSeconds(3);
				
				CameraRelativeControl.pause=true;
	
	if (timerfin.temporimanente>0)
	{
		score.additionalscore=true;
	}
	else if (parchemin_animation.parchemin>0) {score.additionalparchemin=true;}
	
	else {yield return new WaitForSeconds(3);Application.LoadLevel(levelTofin);}
	}

IEnumerator moine()
{
if (moin==true)
{
text3d.active=true;
yield return new WaitForSeconds(2);
text3d.active=false;
moin=false;
}
}
	  void  FixedUpdate ()
	{
// The label gets the previous step's string before temps is rebuilt, so the display trails the
// clock by one physics step.
text1.text = temps;
	
			    	temps=minut+": "+ second;
					
		
		
// Started every step, before the block below clears moin, so a raised moin shows text3d.
StartCoroutine(moine());
		if (tombe==true || moin==true)
		{
		// A fall or a wrong answer costs perte seconds, 5 as set in Start, by lowering start.
		start=start-perte;
		moin=false;
		tombe=false;
		}
		
if (Perso.pause==false)
{
					 // With 95 seconds left, minut is 1 and second is 35, shown as "1: 35";
					 // seconds are not zero-padded, so 65 seconds shows as "1: 5".
					 minut=temporimanente/60;
					second=temporimanente % 60;
if (varmaison.maison==false && collision.memscore==false)
					{
					
						 // With start at 115 after one penalty and 30 seconds since load, this
						 // gives 85; the int cast drops the fraction.
						 temporimanente=(int)(start-Time.timeSinceLevelLoad);
						 
						 
					 	}	
	else if (collision.memscore==true) 
	{
	StartCoroutine(finale());
	

	}		
					
					Time.timeScale=1;


					// Under 30 seconds the text turns red, and audioStepLength shortens from 2 to
					// 1 to 0.5 as 20 and 10 seconds pass.
					if (temporimanente<10 && collision.memscore==false) 
					{style.normal.textColor=Color.red;
						text1.setColorForAllLetters(Color.red);
						audioStepLength=0.5F;}
		else if (temporimanente<20 && collision.memscore==false) {style.normal.textColor=Color.red;text1.setColorForAllLetters(Color.red);audioStepLength=1;}
		else if (temporimanente<30 && collision.memscore==false) {style.normal.textColor=Color.red;audioStepLength=2;text1.setColorForAllLetters(Color.red);}
		else   {style.normal.textColor=Color.black;text1.setColorForAllLetters(Color.black);}
		
		
		
		// Time out needs LevelEndPending as well, which the level's countdown raised in Start.
		if (temporimanente<=0 && varmaison.maison==false && LevelEndPending==true && collision.memscore==false)
		{
			
			score.newScore=0;
			
			GetComponent<GUIText>().text="Time Out";
			Application.LoadLevel (levelToLoad);
		}
		
		if (positionjoueur.repositionne==true && pertemps==true )
		{start=start-perte;
		pertemps=false;

		}
		if (addition==true)
		{
			
		// A bonus adds horloge, which Start sets to 10 seconds, and the flag is cleared so the
		// bonus counts once.
		start=start+horloge;
		
		addition=false;

			
		}
		}
		
		else if ((Perso.pause==true && collision.memscore==false) || (CameraRelativeControl.pause==true && collision.memscore==false)) Time.timeScale=0;	
}
}
