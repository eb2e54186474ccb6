/*
 * Runs the quiz overlay for a question that collision.random selects: Start picks fonts and layout
 * ratios from the screen size and language, and starts an iTween loop that animates the scroll
 * button. OnGUI, while collision.questionrandom is set, draws the background, the question and its
 * category title, three answer buttons, a back button, an optional hint, and a correct-answer
 * marker once choixreponse is cleared. Answers and exits are written to static flags (valueR,
 * test, testchoix) and to static fields on collision, Perso, Timer and parchemin_animation, which
 * other classes read. The frame2 to frame5 coroutines clear the indication flags after four
 * seconds.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
[Serializable]
public class random : MonoBehaviour
{
	/// <summary>
	/// Indexes used by OnGUI: 0 to 2 are the three answer buttons, 3 to 5 are the matching
	/// correct-answer markers, and 6 is the back button.
	/// </summary>
	public Texture2D[] rep;
	public AudioClip perte;
	[NonSerialized]
	public static int valueR;
	[NonSerialized]
	public static bool test;
	[NonSerialized]
	public static bool faux;
	[NonSerialized]
	public static bool testchoix;
	public Texture2D fondquestions;
	/// <summary>
	/// Animation frames for the hint button, indexed by CurrentIndex, which the Start tween drives
	/// between 0 and 3.
	/// </summary>
	public Texture2D[] fondparchemin;
	public string[] texture;
	public string[] titrequestion;
	public string[] titleQuestionHebrew;
	public Texture2D[] indication;
	[NonSerialized]
	public static bool indicationbool1;
	[NonSerialized]
	public static bool indicationbool2;
	[NonSerialized]
	public static bool indicationbool3;
	[NonSerialized]
	public static bool indicationbool4;
	[NonSerialized]
	public static bool indicationbool5;
	public GUIStyle mystyle;
	public GUIStyle mystyle2;
	public Font fontHebrew;
	public GUIStyle style;
	public Font Ipad;
	public Font iphone4show;
	public Font iphone3;
	public Font iphoneAndroid;
	public Font FontGrand;
	/// <summary>
	/// Screen.height is divided by HeightA, HeightB and HeightC to get the y position of answer
	/// rows 1 to 3. Smaller divisors place a row lower on screen.
	/// </summary>
	public float HeightA;
	public float HeightB;
	public float HeightC;
	/// <summary>
	/// Row heights for the correct-answer markers rep[3] to rep[5]. They follow the same division
	/// scheme as HeightA to HeightC.
	/// </summary>
	public float HBonneRepA;
	public float HBonneRepB;
	public float HBonneRepC;
	/// <summary>
	/// Divisor for both the width and the height of an answer button. For example, 960 by 640 with
	/// ScaleButton 6 gives a 160 by about 107 pixel button.
	/// </summary>
	public float ScaleButton;
	public float ScaleBonneRepButton;
	public float WidthButton;
	public float WidthBonneRep;
	public int CurrentIndex;
	public float alpha;
	public bool borneSup;
	public string[] parchemin;
	public string[] Qanglais;
	private List<string> Qhebreu;
	private ReadFileLines readFileLines;
	public string[] Ianglais;
	private List<string> Ihebreu;
	public Texture cursorImage;
	[NonSerialized]
	public static UnityScript.Lang.Array arr = new UnityScript.Lang.Array();
	
	public random() {}
	
	/// <summary>
	/// The branches are tested in order, and the first match wins. For example, 1600x900 falls in
	/// the 1280 to 1600 branch with the iphone4show font, while 1600x700 fails that branch's height
	/// test and reaches the width 1600 or more branch with FontGrand. Screens matching no branch,
	/// such as 1024x768, use the final else.
	/// </summary>
	public virtual void Start()
	{
		CurrentIndex = 0;
		// ValueTo tweens a value from 0 to 3 over 0.5 seconds, linearly and on repeat. It ignores
		// timescale, so it keeps running while Time.timeScale is paused, and it calls updateX on
		// each update.
		Hashtable tweenArgs = new Hashtable();
		tweenArgs.Add("value", CurrentIndex);
		tweenArgs.Add("from", 0);
		tweenArgs.Add("to", 3);
		tweenArgs.Add("ignoretimescale", true);
		tweenArgs.Add("onupdatetarget", this.gameObject);
		tweenArgs.Add("onupdate", "updateX");
		tweenArgs.Add("looptype", "loop");
		tweenArgs.Add("easetype", "linear");
		tweenArgs.Add("time", 0.5f);
		iTween.ValueTo(this.gameObject, tweenArgs);
		// Only this branch and the 600 to 800 width branch leave mystyle2's font unchanged.
		if (Screen.width <= 480 && Screen.height <= 320) {
			mystyle.font = iphone3;
			HeightA = 3.5f;
			HeightB = 2.2f;
			HeightC = 1.66f;
			ScaleButton = 5;
			WidthButton = 1.235f;
			WidthBonneRep = 1.3f;
			HBonneRepA = 3.5f;
			HBonneRepB = 2.2f;
			HBonneRepC = 1.66f;
			ScaleBonneRepButton = 5;
		}
		else if (Screen.width == 960 && Screen.height == 640) {
			mystyle.font = iphoneAndroid;
			HeightA = 3.5f;
			HeightB = 2.4f;
			HeightC = 1.9f;
			ScaleButton = 6;
			WidthButton = 1.235f;
			WidthBonneRep = 1.3f;
			HBonneRepA = 3.5f;
			HBonneRepB = 2.2f;
			HBonneRepC = 1.66f;
			ScaleBonneRepButton = 5;
		}
		else if (Screen.width >= 1024 && Screen.width < 1200 && Screen.height < 768) {
			HeightA = 3.2f;
			HeightB = 2.2f;
			HeightC = 1.74f;
			ScaleButton = 12;
			mystyle.font = iphoneAndroid;
			mystyle2.font = Ipad;
			WidthButton = 1.15f;
			WidthBonneRep = 1.19f;
			HBonneRepA = 3.2f;
			HBonneRepB = 2.28f;
			HBonneRepC = 1.77f;
			ScaleBonneRepButton = 2;
		}
		else if (Screen.width >= 1280 && Screen.width <= 1600 && Screen.height >= 800) {
			HeightA = 3.1f;
			HeightB = 2.28f;
			HeightC = 1.85f;
			ScaleButton = 12;
			mystyle.font = iphone4show;
			mystyle2.font = Ipad;
			WidthButton = 1.15f;
			WidthBonneRep = 1.19f;
			HBonneRepA = 3.2f;
			HBonneRepB = 2.28f;
			HBonneRepC = 1.77f;
			ScaleBonneRepButton = 2;
		}
		else if (Screen.width > 600 && Screen.width <= 800) {
			mystyle.font = iphoneAndroid;
			HeightA = 3.5f;
			HeightB = 2.2f;
			HeightC = 1.66f;
			ScaleButton = 5;
			WidthButton = 1.235f;
			WidthBonneRep = 1.3f;
			HBonneRepA = 3.5f;
			HBonneRepB = 2.2f;
			HBonneRepC = 1.66f;
			ScaleBonneRepButton = 5;
		}
		else if (Screen.width >= 1600) {
			HeightA = 3.1f;
			HeightB = 2.28f;
			HeightC = 1.85f;
			ScaleButton = 12;
			mystyle.font = FontGrand;
			mystyle2.font = Ipad;
			WidthButton = 1.15f;
			WidthBonneRep = 1.19f;
			HBonneRepA = 3.2f;
			HBonneRepB = 2.28f;
			HBonneRepC = 1.77f;
			ScaleBonneRepButton = 2;
		}
		else {
			HeightA = 2.8f;
			HeightB = 2.08f;
			HeightC = 1.65f;
			ScaleButton = 12;
			mystyle.font = iphone4show;
			mystyle2.font = Ipad;
			WidthButton = 1.15f;
			WidthBonneRep = 1.19f;
			HBonneRepA = 3.2f;
			HBonneRepB = 2.28f;
			HBonneRepC = 1.77f;
			ScaleBonneRepButton = 2;
		}
		// Hebrew (language 1) overrides the screen-based fonts chosen above. It takes the question
		// and hint lists from ReadFileLines' static fields, hides the system cursor (OnGUI draws
		// cursorImage instead), and swaps in the Hebrew category titles.
		if (MainMenu.newlangue == 1) {
			mystyle.font = fontHebrew;
			mystyle2.font = fontHebrew;
			readFileLines = (ReadFileLines) this.gameObject.GetComponent("ReadFileLines");
			Qhebreu = ReadFileLines.Qhebreu;
			Ihebreu = ReadFileLines.Ihebreu;
			Screen.showCursor = false;
			titrequestion = titleQuestionHebrew;
		}
		arr.length = 500;
		// Index is collision.random, which must be a valid index into texture.
		arr[collision.random] = texture[collision.random];
	}
	
	/// <summary>
	/// iTween's onupdate callback. It stores the current tween value so the next OnGUI draws the
	/// matching fondparchemin frame.
	/// </summary>
	public virtual void updateX(int xVal)
	{
		CurrentIndex = xVal;
	}
	
	/// <summary>
	/// OnGUI can run several times per frame. Its button and key checks write shared static state
	/// that other classes read.
	/// </summary>
	public virtual void OnGUI()
	{
		if (indicationbool2)
		{
			GUI.DrawTexture(new Rect(Screen.width / 2.8f, Screen.height / 30, Screen.width / 2.3f, Screen.height / 2.3f), indication[0]);
		}
		if (collision.questionrandom)
		{
			// The x offset is Screen.width / 1.05 - Screen.width, a small negative value, and the
			// size is 1.1 times the screen. Together these make the background overflow the screen
			// edges. For example, a width of 1050 gives x = -50 and a width of 1155.
			GUI.DrawTexture(new Rect(Screen.width / 1.05f - Screen.width, 0, Screen.width * 1.1f, Screen.height * 1.1f), fondquestions);
			// The answer buttons exist only while choixreponse is true. Each choice clears it, so
			// a choice is taken once, and the correct-answer markers below then appear.
			if (collision.choixreponse)
			{
				// Input.GetButton and GetKey report held state, so holding Y counts as choosing
				// row 1. If several inputs are active in the same frame, the later block wins;
				// holding Y and A together leaves valueR at 3.
				if (GUI.Button(new Rect(Screen.width / WidthButton, Screen.height / HeightA, Screen.width / ScaleButton, Screen.height / ScaleButton), rep[0], style) || Input.GetButton("360_YButton") || Input.GetKey(KeyCode.Y))
				{
					valueR = 1;
					testchoix = true;
					test = true;
					collision.choixreponse = false;
				}
				if (GUI.Button(new Rect(Screen.width / WidthButton, Screen.height / HeightB, Screen.width / ScaleButton, Screen.height / ScaleButton), rep[1], style) || Input.GetButton("360_BButton") || Input.GetKey(KeyCode.B))
				{
					valueR = 2;
					testchoix = true;
					test = true;
					collision.choixreponse = false;
				}
				if (GUI.Button(new Rect(Screen.width / WidthButton, Screen.height / HeightC, Screen.width / ScaleButton, Screen.height / ScaleButton), rep[2], style) || Input.GetButton("360_AButton") || Input.GetKey(KeyCode.A))
				{
					testchoix = true;
					valueR = 3;
					test = true;
					collision.choixreponse = false;
				}
			}
			// Below 1024 pixels wide the back button is a fifth of the screen, otherwise a third.
			// For example, 800 wide gives 160 pixels and 1280 wide gives about 426.
			if (Screen.width < 1024)
			{
				if (GUI.Button(new Rect(Screen.width / 2.5f, Screen.height / 1.2f, Screen.width / 5, Screen.height / 5), rep[6], mystyle2) || Input.GetButton("Back") || Input.GetKey(KeyCode.Return))
				{
					// Leaving resumes play: it clears Perso.pause, restores Time.timeScale to 1,
					// sets Timer.moin, and clears questionrandom so this overlay stops drawing
					// from the next call.
					valueR = 4;
					Perso.pause = false;
					Time.timeScale = 1;
					Timer.moin = true;
					collision.choixreponse = false;
					collision.questionrandom = false;
				}
			}
			else if (GUI.Button(new Rect(Screen.width / 2.5f, Screen.height / 1.2f, Screen.width / 3, Screen.height / 3), rep[6], mystyle2) || Input.GetButton("Back") || Input.GetKey(KeyCode.Return))
			{
				valueR = 4;
				Perso.pause = false;
				Time.timeScale = 1;
				Timer.moin = true;
				collision.choixreponse = false;
				collision.questionrandom = false;
			}
			// A GUI.Button with an empty body serves only to draw styled text. Language 0 uses
			// Qanglais, 1 uses Qhebreu and 2 uses texture, each indexed by collision.random.
			if (MainMenu.newlangue == 0)
			{
				if (GUI.Button(new Rect(Screen.width / 6, Screen.height / 4.5f, Screen.width, Screen.height), Qanglais[collision.random], mystyle)) {}
			}
			else if (MainMenu.newlangue == 1)
			{
				if (GUI.Button(new Rect(Screen.width / 6, Screen.height / 4.5f, Screen.width, Screen.height), Qhebreu[collision.random], mystyle)) {}
			}
			else if (MainMenu.newlangue == 2)
			{
				if (GUI.Button(new Rect(Screen.width / 6, Screen.height / 4.5f, Screen.width, Screen.height), texture[collision.random], mystyle)) {}
			}
			// Maps collision.random onto a category title. For example, 50 selects
			// titrequestion[4], 183 selects titrequestion[27] through the late 181 to 185 test,
			// and 500 selects titrequestion[29]. Values above 501 draw no title. A few categories
			// use a different x divisor (2.5, 2.8, 2.9) instead of 2.3.
			if (collision.random <= 12)
			{
				if (GUI.Button(new Rect(Screen.width / 2.3f, Screen.height / 8, Screen.width, Screen.height / 2), titrequestion[0], mystyle2)) {}
			}
			else if (collision.random > 12 && collision.random <= 24)
			{
				if (GUI.Button(new Rect(Screen.width / 2.3f, Screen.height / 8, Screen.width, Screen.height / 2), titrequestion[1], mystyle2)) {}
			}
			else if (collision.random > 24 && collision.random <= 36)
			{
				if (GUI.Button(new Rect(Screen.width / 2.3f, Screen.height / 8, Screen.width, Screen.height / 2), titrequestion[2], mystyle2)) {}
			}
			else if (collision.random > 36 && collision.random <= 48)
			{
				if (GUI.Button(new Rect(Screen.width / 2.3f, Screen.height / 8, Screen.width, Screen.height / 2), titrequestion[3], mystyle2)) {}
			}
			else if (collision.random > 48 && collision.random <= 61)
			{
				if (GUI.Button(new Rect(Screen.width / 2.3f, Screen.height / 8, Screen.width, Screen.height / 2), titrequestion[4], mystyle2)) {}
			}
			else if (collision.random > 61 && collision.random <= 72)
			{
				if (GUI.Button(new Rect(Screen.width / 2.3f, Screen.height / 8, Screen.width, Screen.height / 2), titrequestion[5], mystyle2)) {}
			}
			else if (collision.random > 72 && collision.random <= 84)
			{
				if (GUI.Button(new Rect(Screen.width / 2.3f, Screen.height / 8, Screen.width, Screen.height / 2), titrequestion[6], mystyle2)) {}
			}
			else if (collision.random > 84 && collision.random <= 96)
			{
				if (GUI.Button(new Rect(Screen.width / 2.3f, Screen.height / 8, Screen.width, Screen.height / 2), titrequestion[7], mystyle2)) {}
			}
			else if (collision.random > 96 && collision.random <= 108)
			{
				if (GUI.Button(new Rect(Screen.width / 2.3f, Screen.height / 8, Screen.width, Screen.height / 2), titrequestion[8], mystyle2)) {}
			}
			else if (collision.random > 108 && collision.random <= 120)
			{
				if (GUI.Button(new Rect(Screen.width / 2.3f, Screen.height / 8, Screen.width, Screen.height / 2), titrequestion[9], mystyle2)) {}
			}
			else if (collision.random >= 121 && collision.random <= 145)
			{
				if (GUI.Button(new Rect(Screen.width / 2.5f, Screen.height / 8, Screen.width, Screen.height / 2), titrequestion[10], mystyle2)) {}
			}
			else if (collision.random >= 146 && collision.random <= 170)
			{
				if (GUI.Button(new Rect(Screen.width / 2.3f, Screen.height / 8, Screen.width, Screen.height / 2), titrequestion[11], mystyle2)) {}
			}
			else if (collision.random >= 171 && collision.random <= 180)
			{
				if (GUI.Button(new Rect(Screen.width / 2.5f, Screen.height / 8, Screen.width, Screen.height / 2), titrequestion[12], mystyle2)) {}
			}
			else if (collision.random >= 186 && collision.random <= 195)
			{
				if (GUI.Button(new Rect(Screen.width / 2.3f, Screen.height / 8, Screen.width, Screen.height / 2), titrequestion[13], mystyle2)) {}
			}
			else if (collision.random >= 196 && collision.random <= 205)
			{
				if (GUI.Button(new Rect(Screen.width / 2.3f, Screen.height / 8, Screen.width, Screen.height / 2), titrequestion[14], mystyle2)) {}
			}
			else if (collision.random >= 206 && collision.random <= 215)
			{
				if (GUI.Button(new Rect(Screen.width / 2.3f, Screen.height / 8, Screen.width, Screen.height / 2), titrequestion[15], mystyle2)) {}
			}
			else if (collision.random >= 216 && collision.random <= 233)
			{
				if (GUI.Button(new Rect(Screen.width / 2.3f, Screen.height / 8, Screen.width, Screen.height / 2), titrequestion[16], mystyle2)) {}
			}
			else if (collision.random >= 234 && collision.random <= 331)
			{
				if (GUI.Button(new Rect(Screen.width / 2.3f, Screen.height / 8, Screen.width, Screen.height / 2), titrequestion[17], mystyle2)) {}
			}
			else if (collision.random >= 332 && collision.random <= 341)
			{
				if (GUI.Button(new Rect(Screen.width / 2.3f, Screen.height / 8, Screen.width, Screen.height / 2), titrequestion[18], mystyle2)) {}
			}
			else if (collision.random >= 342 && collision.random <= 351)
			{
				if (GUI.Button(new Rect(Screen.width / 2.3f, Screen.height / 8, Screen.width, Screen.height / 2), titrequestion[19], mystyle2)) {}
			}
			else if (collision.random >= 352 && collision.random <= 381)
			{
				if (GUI.Button(new Rect(Screen.width / 2.3f, Screen.height / 8, Screen.width, Screen.height / 2), titrequestion[20], mystyle2)) {}
			}
			else if (collision.random >= 382 && collision.random <= 401)
			{
				if (GUI.Button(new Rect(Screen.width / 2.3f, Screen.height / 8, Screen.width, Screen.height / 2), titrequestion[21], mystyle2)) {}
			}
			else if (collision.random >= 402 && collision.random <= 411)
			{
				if (GUI.Button(new Rect(Screen.width / 2.8f, Screen.height / 8, Screen.width, Screen.height / 2), titrequestion[22], mystyle2)) {}
			}
			else if (collision.random >= 412 && collision.random <= 442)
			{
				if (GUI.Button(new Rect(Screen.width / 2.9f, Screen.height / 8, Screen.width, Screen.height / 2), titrequestion[23], mystyle2)) {}
			}
			else if (collision.random >= 443 && collision.random <= 452)
			{
				if (GUI.Button(new Rect(Screen.width / 2.5f, Screen.height / 8, Screen.width, Screen.height / 2), titrequestion[24], mystyle2)) {}
			}
			else if (collision.random >= 453 && collision.random <= 462)
			{
				if (GUI.Button(new Rect(Screen.width / 2.3f, Screen.height / 8, Screen.width, Screen.height / 2), titrequestion[25], mystyle2)) {}
			}
			else if (collision.random >= 463 && collision.random <= 472)
			{
				if (GUI.Button(new Rect(Screen.width / 2.3f, Screen.height / 8, Screen.width, Screen.height / 2), titrequestion[26], mystyle2)) {}
			}
			else if (collision.random >= 181 && collision.random <= 185)
			{
				if (GUI.Button(new Rect(Screen.width / 2.3f, Screen.height / 8, Screen.width, Screen.height / 2), titrequestion[27], mystyle2)) {}
			}
			else if (collision.random >= 473 && collision.random <= 477)
			{
				if (GUI.Button(new Rect(Screen.width / 2.3f, Screen.height / 8, Screen.width, Screen.height / 2), titrequestion[28], mystyle2)) {}
			}
			else if (collision.random >= 478 && collision.random <= 501)
			{
				if (GUI.Button(new Rect(Screen.width / 2.3f, Screen.height / 8, Screen.width, Screen.height / 2), titrequestion[29], mystyle2)) {}
			}
			// The hint is shown once activeparche is set by the scroll button below. Its text
			// comes from Ianglais, Ihebreu or parchemin by language, at the same index as the
			// question.
			if (collision.activeparche)
			{
				if (MainMenu.newlangue == 0)
				{
					GUI.Label(new Rect(Screen.width / 4, Screen.height / 1.28f, Screen.width, Screen.height / 2), Ianglais[collision.random], mystyle);
				}
				if (MainMenu.newlangue == 1)
				{
					GUI.Label(new Rect(Screen.width / 4, Screen.height / 1.28f, Screen.width, Screen.height / 2), Ihebreu[collision.random], mystyle);
				}
				if (MainMenu.newlangue == 2)
				{
					GUI.Label(new Rect(Screen.width / 4, Screen.height / 1.28f, Screen.width, Screen.height / 2), parchemin[collision.random], mystyle);
				}
			}
			// Shown whenever choixreponse is false. AnswerTable holds the correct row for each
			// question, compared through the Boo runtime's equality. A value of 1, 2 or 3 draws
			// rep[3], rep[4] or rep[5] at the matching HBonneRep row.
			if (!collision.choixreponse && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(reponses.AnswerTable[collision.random], 1))
			{
				GUI.Label(new Rect(Screen.width / WidthBonneRep, Screen.height / HBonneRepA, Screen.width / ScaleBonneRepButton, Screen.height / ScaleBonneRepButton), rep[3]);
			}
			if (!collision.choixreponse && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(reponses.AnswerTable[collision.random], 2))
			{
				GUI.Label(new Rect(Screen.width / WidthBonneRep, Screen.height / HBonneRepB, Screen.width / ScaleBonneRepButton, Screen.height / ScaleBonneRepButton), rep[4]);
			}
			if (!collision.choixreponse && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(reponses.AnswerTable[collision.random], 3))
			{
				GUI.Label(new Rect(Screen.width / WidthBonneRep, Screen.height / HBonneRepC, Screen.width / ScaleBonneRepButton, Screen.height / ScaleBonneRepButton), rep[5]);
			}
			// The animated hint button appears only while parchemin_animation.parchemin is
			// positive and no hint is showing yet. Pressing it, the X pad button or the X key
			// opens the hint and sets moinparchemin for parchemin_animation to read.
			if (parchemin_animation.parchemin > 0 && !collision.activeparche)
			{
				if (GUI.Button(new Rect(Screen.width / 13, Screen.height / 1.3f, Screen.width / 9, Screen.height / 7), fondparchemin[CurrentIndex], mystyle2) && parchemin_animation.parchemin > 0 || Input.GetButton("360_XButton") && parchemin_animation.parchemin > 0 || Input.GetKey(KeyCode.X) && parchemin_animation.parchemin > 0)
				{
					collision.activeparche = true;
					parchemin_animation.moinparchemin = true;
				}
			}
			// Checked again because the back button earlier in this call may already have cleared
			// questionrandom. In that case the cursor is not drawn.
			if (collision.questionrandom)
			{
				Vector3 mp = Input.mousePosition;
				// Input.mousePosition has its origin at the bottom left, while GUI rects use the
				// top left, so y is flipped. For example, on a 640-pixel-high screen, mouse y 100
				// becomes rect y 540.
				Rect cursorRect = new Rect(mp.x, Screen.height - mp.y, cursorImage.width, cursorImage.height);
				GUI.Label(cursorRect, cursorImage);
			}
		}
	}
	
	public virtual void Update()
	{
		if (Input.GetKeyDown("q"))
		{
		}
	}
	
	/// <summary>
	/// Run as a coroutine, it waits four seconds of scaled time and then hides indication[0] by
	/// clearing indicationbool2. A timeScale of 0 would hold it.
	/// </summary>
	public virtual IEnumerator frame2()
	{
		yield return new WaitForSeconds(4f);
		indicationbool2 = false;
	}
	
	public virtual IEnumerator frame3()
	{
		yield return new WaitForSeconds(4f);
		indicationbool3 = false;
	}
	
	public virtual IEnumerator frame4()
	{
		yield return new WaitForSeconds(4f);
		indicationbool4 = false;
	}
	
	public virtual IEnumerator frame5()
	{
		yield return new WaitForSeconds(4f);
		indicationbool5 = false;
	}
	
	public virtual void Main()
	{
	}
}
