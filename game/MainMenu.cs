/*
 * Runs the main menu. It chooses the normal and pressed button textures from one of three arrays
 * by the static newlangue. It stores that choice in PlayerPrefs through choixlangue. Start
 * launches iTween value tweens that write into xPos through the updateNX callbacks, and OnGUI
 * builds the menu button rectangles from xPos, so the buttons slide in. The menu buttons react
 * only after the sliding tweens have settled. Page 0 shows the menu, and the start button sets
 * page to 1, which hides it. While FontMenu.scene is false, a texture cursor follows the mouse.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {

    public GUIStyle mystyle;
    public string levelfin;
    public string levelcredits;
    public string leveltutorial;
    public Texture2D commencer;
    public Texture2D commencerappuyer;
    public Texture2D fondmenu;
    public Texture2D score;
    public Texture2D scoreappuyer;
    public Texture2D credit;
    public Texture2D creditappuyer;
    public Texture2D tutorial;
    public Texture2D tutorialappuyer;
    public int valeurcredit;
    public int valeurcommencer;
    public int valeurtutorial;
    public int valeurscore = 5;
    public Texture2D logoab;
    public Texture2D chargement;
    public Texture2D instruction;
    public Texture2D instructionappuyer;
    /// <summary>
    /// Eight tween slots, written only by updateX to update8X. Start indexes 0 to 7, so the
    /// inspector array needs at least eight entries. OnGUI divides the screen size by slots 2, 3, 5
    /// and 7, and multiplies the width by slots 4 and 6.
    /// </summary>
    public float[] xPos;
    public int newScore;
	static MainMenu(){}
    GUITexture myGUITexture;
	public Texture2D[] Langues;
	/// <summary>
	/// Static, so it keeps its value when the menu scene is loaded again. 0 selects Menuanglais, 1
	/// Menuhebreu and 2 Menufrancais. Any other value leaves the inspector textures in place.
	/// </summary>
	static public int newlangue;
    public Texture2D cursorImage;
	/// <summary>
	/// Menuhebreu and Menuanglais are read at indices 0 to 9 as normal/pressed pairs. Menufrancais
	/// is read only at 0 to 3, and the rest of that set comes from Menuanglais.
	/// </summary>
	public Texture2D[] Menuhebreu;
	public Texture2D[] Menufrancais;
	public Texture2D[] Menuanglais;
	public Texture2D quit;
	public Texture2D quitappuyer;
	static public int page;

	public void Start () 
	{
        // page is static, so it is reset here. Without the reset, returning to this scene after
        // pressing start would show no buttons.
        page=0;

		// The system cursor is hidden because OnGUI draws cursorImage at the mouse position
		// instead.
		Screen.showCursor = false;
		// The three branches mirror the language buttons in OnGUI. Any change to a texture mapping
		// has to be made in both places.
		if(newlangue==0){
			newlangue = 0;
			choixlangue ("langue", newlangue);
			commencer=Menuanglais[0];
			commencerappuyer=Menuanglais[1];
			tutorial=Menuanglais[2];
			tutorialappuyer=Menuanglais[3];
			instruction=Menuanglais[4];
			instructionappuyer=Menuanglais[5];
			credit=Menuanglais[6];
			creditappuyer=Menuanglais[7];
			score=Menuanglais[8];
			scoreappuyer=Menuanglais[9];
		
		}
		if(newlangue==1){
			newlangue = 1;
			choixlangue ("langue", newlangue);
			commencer=Menuhebreu[0];
			commencerappuyer=Menuhebreu[1];
			tutorial=Menuhebreu[2];
			tutorialappuyer=Menuhebreu[3];
			instruction=Menuhebreu[4];
			instructionappuyer=Menuhebreu[5];
			credit=Menuhebreu[6];
			creditappuyer=Menuhebreu[7];
			score=Menuhebreu[8];
			scoreappuyer=Menuhebreu[9];
		}
		if(newlangue==2){
			newlangue = 2;
			commencer=Menufrancais[0];
			commencerappuyer=Menufrancais[1];
			choixlangue ("langue", newlangue);
			tutorial=Menufrancais[2];
			tutorialappuyer=Menufrancais[3];
			instruction=Menuanglais[4];
			instructionappuyer=Menuanglais[5];
			credit=Menuanglais[6];
			creditappuyer=Menuanglais[7];
			score=Menuanglais[8];
			scoreappuyer=Menuanglais[9];
		}
		// The GUITexture must be on the same object, or the next line throws. The inset x is
		// width/2 - width, which is -width/2, so a 1024x768 screen gives (-512, -384, 1024, 768).
		// That is a screen-sized rectangle centred on the object's anchor.
		myGUITexture = gameObject.GetComponent("GUITexture") as GUITexture;
		myGUITexture.pixelInset = new Rect((Screen.width/2)-Screen.width, (Screen.height/2)-Screen.height, Screen.width, Screen.height);

		// Slot 0 ping-pongs linearly between 2.5 and 4.8 every 0.4 s. iTween calls the method
		// named by onupdate on onupdatetarget, so that string must match the method name exactly.
		var tweenValueToArgument = new Hashtable();
		
		tweenValueToArgument.Add("value", xPos[0]);
		tweenValueToArgument.Add("from", 2.5f);
		tweenValueToArgument.Add("to", 4.8f);
		tweenValueToArgument.Add("easetype", "linear");
		tweenValueToArgument.Add("onupdatetarget", gameObject);
		tweenValueToArgument.Add("onupdate", "updateX");
		tweenValueToArgument.Add("looptype", "pingpong");
		tweenValueToArgument.Add("time", 0.4f);

		iTween.ValueTo (gameObject, tweenValueToArgument);

		// Slot 1 ping-pongs between 2.6 and 2.3 on the same 0.4 s period, through update2X.
		var tweenValueToArgument2 = new Hashtable();
		
		tweenValueToArgument2.Add("value", xPos[1]);
		tweenValueToArgument2.Add("from", 2.6f);
		tweenValueToArgument2.Add("to", 2.3f);
		tweenValueToArgument2.Add("easetype", "linear");
		tweenValueToArgument2.Add("onupdatetarget", gameObject);
		tweenValueToArgument2.Add("onupdate", "update2X");
		tweenValueToArgument2.Add("looptype", "pingpong");
		tweenValueToArgument2.Add("time", 0.4f);
		
		iTween.ValueTo (gameObject, tweenValueToArgument2);

		// Slots 2 to 7 each play once with a staggered delay (0.5 to 3 s) and stop on
		// their "to" value. OnGUI compares against those end values, so the constants there must
		// change with them.
		var tweenValueToArgument3 = new Hashtable();
		
		// Slot 2 is the start button's x divisor. Going from 1 to 2.6 moves its left edge from the
		// right screen border to width/2.6, which is from 1024 to about 394 on a 1024-wide screen.
		tweenValueToArgument3.Add("value", xPos[2]);
		tweenValueToArgument3.Add("delay", 0.5f);
		tweenValueToArgument3.Add("from", 1f);
		tweenValueToArgument3.Add("to", 2.6f);
		tweenValueToArgument3.Add("easetype", "easeOutQuad");
		tweenValueToArgument3.Add("onupdatetarget", gameObject);
		tweenValueToArgument3.Add("onupdate", "update3X");
		tweenValueToArgument3.Add("time", 1f);
		
		iTween.ValueTo (gameObject, tweenValueToArgument3);

		var tweenValueToArgument4 = new Hashtable();
		
		// Slot 3 is the start button's y divisor. Going from 0.6 to 2.6 moves it from height/0.6,
		// below the screen, up to height/2.6.
		tweenValueToArgument4.Add("value", xPos[3]);
		tweenValueToArgument4.Add("delay", 0.5f);
		tweenValueToArgument4.Add("from", 0.6f);
		tweenValueToArgument4.Add("to", 2.6f);
		tweenValueToArgument4.Add("easetype", "easeOutQuad");
		tweenValueToArgument4.Add("onupdatetarget", gameObject);
		tweenValueToArgument4.Add("onupdate", "update4X");
		tweenValueToArgument4.Add("time", 1f);
		
		iTween.ValueTo (gameObject, tweenValueToArgument4);

		var tweenValueToArgument5 = new Hashtable();
		
		// Slot 4 multiplies the width for the credit button. Going from -0.5 to 0.05 slides it
		// from half a screen off the left edge to 5% of the width.
		tweenValueToArgument5.Add("value", xPos[4]);
		tweenValueToArgument5.Add("delay", 1.5f);
		tweenValueToArgument5.Add("from", -0.5f);
		tweenValueToArgument5.Add("to", 0.05f);
		tweenValueToArgument5.Add("easetype", "easeOutQuad");
		tweenValueToArgument5.Add("onupdatetarget", gameObject);
		tweenValueToArgument5.Add("onupdate", "update5X");
		tweenValueToArgument5.Add("time", 1f);
		
		iTween.ValueTo (gameObject, tweenValueToArgument5);

		var tweenValueToArgument6 = new Hashtable();
		
		// Slot 5 is the tutorial button's x divisor, and it ends at 1.48.
		tweenValueToArgument6.Add("value", xPos[5]);
		tweenValueToArgument6.Add("delay", 2);
		tweenValueToArgument6.Add("from", -0.5f);
		tweenValueToArgument6.Add("to", 1.48f);
		tweenValueToArgument6.Add("easetype", "easeOutQuad");
		tweenValueToArgument6.Add("onupdatetarget", gameObject);
		tweenValueToArgument6.Add("onupdate", "update6X");
		
		tweenValueToArgument6.Add("time", 1f);
		
		iTween.ValueTo (gameObject, tweenValueToArgument6);

		var tweenValueToArgument7 = new Hashtable();
		
		// Slot 6 multiplies the width for the score button, and it ends at 0.09.
		tweenValueToArgument7.Add("value", xPos[6]);
		tweenValueToArgument7.Add("delay", 2.5f);
		tweenValueToArgument7.Add("from", -0.5f);
		tweenValueToArgument7.Add("to", 0.09f);
		tweenValueToArgument7.Add("easetype", "easeOutQuad");
		tweenValueToArgument7.Add("onupdatetarget", gameObject);
		tweenValueToArgument7.Add("onupdate", "update7X");
		tweenValueToArgument7.Add("time", 1f);
		
		iTween.ValueTo (gameObject, tweenValueToArgument7);

		var tweenValueToArgument8 = new Hashtable();
		
		// Slot 7 is the instruction button's x divisor. It starts last, after 3 s, so the menu
		// becomes clickable about 4 s after Start.
		tweenValueToArgument8.Add("value", xPos[7]);
		tweenValueToArgument8.Add("delay", 3f);
		tweenValueToArgument8.Add("from", -0.4f);
		tweenValueToArgument8.Add("to", 1.4f);
		tweenValueToArgument8.Add("easetype", "easeOutQuad");
		tweenValueToArgument8.Add("onupdatetarget", gameObject);
		tweenValueToArgument8.Add("onupdate", "update8X");
		tweenValueToArgument8.Add("time", 1f);
		
		iTween.ValueTo (gameObject, tweenValueToArgument8);
		// Each time the menu starts, -1 is written under the key "0HScore".
		newScore=-1;
		PlayerPrefs.SetInt("0HScore", newScore);
	}
	
	/// <summary>
	/// All eight callbacks below store the value iTween passes each frame into their own slot.
	/// Renaming one requires changing its onupdate string in Start too.
	/// </summary>
	public void updateX (float xVal){
		xPos[0] = xVal;

	}


	public void update2X (float xVal2){
		xPos[1] = xVal2;
	}
	
	public void update3X (float xVal3){
		xPos[2] = xVal3;
	}

	public void update4X (float xVal4){
		xPos[3] = xVal4;
	}

	public void update5X (float xVal5){
		xPos[4] = xVal5;
	}

	public void update6X (float xVal6){
		xPos[5] = xVal6;
	}

	public void update7X (float xVal7){
		xPos[6] = xVal7;
	}

	public void update8X (float xVal8){
		xPos[7] = xVal8;
	}
    public void OnGUI(){
		
		if (Input.GetKeyDown(KeyCode.B))
			print (newlangue);

		
		if(page==0){
		// The three language buttons sit in a row near the top right. On a 1024x768 screen they
		// land at x of about 776, 860 and 939 and y of about 37, each 64x48. They are active at
		// once, without the tween guard.
		if(GUI.Button(new Rect(Screen.width/1.32f, Screen.height - (Screen.height / 1.05f), (Screen.width/16), (Screen.height/16)), Langues[0],mystyle)) 
		{	
			// These assignments repeat the newlangue 0 branch of Start.
			newlangue=0;
			choixlangue("langue", newlangue);
			commencer=Menuanglais[0];
			commencerappuyer=Menuanglais[1];
			tutorial=Menuanglais[2];
			tutorialappuyer=Menuanglais[3];
			instruction=Menuanglais[4];
			instructionappuyer=Menuanglais[5];
			credit=Menuanglais[6];
			creditappuyer=Menuanglais[7];
			score=Menuanglais[8];
			scoreappuyer=Menuanglais[9];

		}
		if(GUI.Button(new Rect(Screen.width/1.19f, Screen.height - (Screen.height / 1.05f), (Screen.width/16), (Screen.height/16)), Langues[1],mystyle)) 
		{	
			newlangue=1;
			choixlangue("langue", newlangue);
			commencer=Menuhebreu[0];
			commencerappuyer=Menuhebreu[1];
			tutorial=Menuhebreu[2];
			tutorialappuyer=Menuhebreu[3];
			instruction=Menuhebreu[4];
			instructionappuyer=Menuhebreu[5];
			credit=Menuhebreu[6];
			creditappuyer=Menuhebreu[7];
			score=Menuhebreu[8];
			scoreappuyer=Menuhebreu[9];

		}
		
		if(GUI.Button(new Rect(Screen.width/1.09f, Screen.height - (Screen.height / 1.05f), (Screen.width/16), (Screen.height/16)), Langues[2],mystyle)) 
		{	
			newlangue=2;
			commencer=Menufrancais[0];
			commencerappuyer=Menufrancais[1];
			// choixlangue does not read its name argument, so "francais" here has the same effect
			// as "langue".
			choixlangue("francais", newlangue);
			tutorial=Menufrancais[2];
			tutorialappuyer=Menufrancais[3];
			instruction=Menuanglais[4];
			instructionappuyer=Menuanglais[5];
			credit=Menuanglais[6];
			creditappuyer=Menuanglais[7];
			score=Menuanglais[8];
			scoreappuyer=Menuanglais[9];
			print (newlangue);
		}
			// A click counts only once slots 2 to 7 have all reached their final values. This
			// blocks clicks while the buttons are sliding in. The comparison allows for the
			// rounding of the tween's last value.
			if(GUI.Button(new Rect(Screen.width/xPos[5],Screen.height/1.7f,Screen.width/3.5f,Screen.height/3.5f),tutorial,mystyle) && Mathf.Approximately(xPos[2],2.6f) && Mathf.Approximately(xPos[3],2.6f) && Mathf.Approximately(xPos[4],0.05f) && Mathf.Approximately(xPos[5],1.48f) && Mathf.Approximately(xPos[6],0.09f) && Mathf.Approximately(xPos[7],1.4f)) 
			{
				tutorial=tutorialappuyer;
				Application.LoadLevel(leveltutorial);
			}
			
			// The score button loads the scene named by levelfin.
			if(GUI.Button(new Rect(Screen.width*xPos[6],Screen.height/1.6f,Screen.width/4,Screen.height/4),score,mystyle) && Mathf.Approximately(xPos[2],2.6f) && Mathf.Approximately(xPos[3],2.6f) && Mathf.Approximately(xPos[4],0.05f) && Mathf.Approximately(xPos[5],1.48f) && Mathf.Approximately(xPos[6],0.09f) && Mathf.Approximately(xPos[7],1.4f)) 
			{
				score=scoreappuyer;
				Application.LoadLevel(levelfin);
			}
			// The start button loads no scene. Setting page to 1 makes this OnGUI skip every menu,
			// language, logo and quit button until Start runs again.
			if(GUI.Button(new Rect(Screen.width/xPos[2],Screen.height/xPos[3],Screen.width/4,Screen.height/2.5f),commencer,mystyle) && Mathf.Approximately(xPos[2],2.6f) && Mathf.Approximately(xPos[3],2.6f) && Mathf.Approximately(xPos[4],0.05f) && Mathf.Approximately(xPos[5],1.48f) && Mathf.Approximately(xPos[6],0.09f) && Mathf.Approximately(xPos[7],1.4f)) 
			{
				page=1;
				commencer=commencerappuyer;
			}
			
			// The credit button loads the scene named by levelcredits.
			if(GUI.Button(new Rect(Screen.width*xPos[4],Screen.height/4,Screen.width/3.4f,Screen.height/3.4f),credit,mystyle) && Mathf.Approximately(xPos[2],2.6f) && Mathf.Approximately(xPos[3],2.6f) && Mathf.Approximately(xPos[4],0.05f) && Mathf.Approximately(xPos[5],1.48f) && Mathf.Approximately(xPos[6],0.09f) && Mathf.Approximately(xPos[7],1.4f)) 
			{
				credit=creditappuyer;
				Application.LoadLevel(levelcredits);
			}
			
			// The instruction button loads a scene by the literal name "Instruction" rather than
			// by a field.
			if(GUI.Button(new Rect(Screen.width/xPos[7],Screen.height/5,Screen.width/3.2f,Screen.height/3.2f),instruction,mystyle) && Mathf.Approximately(xPos[2],2.6f) && Mathf.Approximately(xPos[3],2.6f) && Mathf.Approximately(xPos[4],0.05f) && Mathf.Approximately(xPos[5],1.48f) && Mathf.Approximately(xPos[6],0.09f) && Mathf.Approximately(xPos[7],1.4f)) 
			{

				instruction=instructionappuyer;
				Application.LoadLevel("Instruction");
			
			}
			// The logo and quit buttons skip the tween check, so they respond while the other
			// buttons are still sliding.
			if(GUI.Button(new Rect( (Screen.width/1.2f), Screen.height/1.16f ,Screen.width/6.5f,Screen.height/6.5f),logoab,mystyle)) 
			{
				Application.OpenURL("http://www.studio.example");
			}
			if(GUI.Button(new Rect( (Screen.width/90.2f), Screen.height/1.16f ,Screen.width/6.5f,Screen.height/6.5f),quit,mystyle)) 
			{
				quit=quitappuyer;
				// Application.Quit has no effect inside the editor.
				Application.Quit();
			}
		}
		// The cursor is drawn on every page. The y coordinate is flipped because
		// Input.mousePosition starts at the bottom left while GUI starts at the top left. On a
		// 768-high screen, a mouse y of 700 draws at GUI y 68.
		if (!FontMenu.scene){
            Vector3 mousePosition = Input.mousePosition;
            Rect pos = new Rect( mousePosition.x, Screen.height - mousePosition.y, cursorImage.width, cursorImage.height );
            GUI.Label( pos, cursorImage );
        }	
    }


	public void Update () {
		if(commencer==commencerappuyer)
			commencerappuyer=commencer;
	
	}
	/// <summary>
	/// Sets the static newlangue and writes it to PlayerPrefs under "langue". The name argument is
	/// not read.
	/// </summary>
	static public void choixlangue (string name,int langue)
	{
		newlangue=langue;
		PlayerPrefs.SetInt("langue", langue);
		
	}
	
	/// <summary>
	/// This saves the character index under "newcharacter".
	/// </summary>
	static public void choixpersonnage (string name,int personnage)
	{
		PlayerPrefs.SetInt("newcharacter", personnage);
		
	}
}
