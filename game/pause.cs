/*
 * Drives the in-game pause menu: the toggle button, the Start button or the Escape key sets
 * Time.timeScale to 0, pauses Reouven's audio and shows a parchment panel with resume, restart and
 * main-menu buttons. Update runs a small state machine over the toggle's selected flag and the
 * passage and manualPause fields, and the frame after a resume its unpaused pass hides the panel.
 * Start builds every element once, then adjusts positions and scales by screen width.
 */
using UnityEngine;
using System.Collections;

public class pause : MonoBehaviour {
	/// <summary>
	/// Flips between 0 and 1 so the Start button or Escape alternately selects and deselects the
	/// toggle; Update also rewrites it on entering and leaving the pause.
	/// </summary>
	public int val;
	/// <summary>
	/// Reset to false in Start and set true by the restart button.
	/// </summary>
	public bool multi;
	
	/// <summary>
	/// Set when the pause is entered from the toggle, so the pause branch runs only once per
	/// selection.
	/// </summary>
	private bool passage ;
	/// <summary>
	/// True while the pause menu is open; while false, every Update hides the panel and buttons.
	/// </summary>
	private bool manualPause  ;
	/// <summary>
	/// Set when deselecting the toggle ends the pause, so the next Update resumes Reouven's audio
	/// exactly once.
	/// </summary>
	private bool son ;
	
	public GameObject Reouven;
	private UIToggleButton toggleButton;
	private UISprite parchemin;
	private UIButton resume;
	private UIButton optionsButton;
	private UIButton MainMenu;
	private string Leveltoload = "Menu";
	
	void Start () {
		son = false;
		multi = false;
		passage = false;
		// Starts unpaused; the main-menu button also sets timeScale back to 1 before leaving.
		Time.timeScale = 1.0f;
		parchemin=UI.firstToolkit.addSprite("parchemin_pause.png", 0, 0, 1);
		parchemin.positionFromTopLeft(0.2f,0.35f);
		parchemin.hidden=true;
		
	
		toggleButton = UIToggleButton.create( "pause.png", "lecture.png", "lecture.png", 100, 0);
		toggleButton.selected = false;
		// The near-zero duration makes each scaleTo apply its target scale at once instead of
		// animating.
		toggleButton.scaleTo(0.00000000001f,new Vector3(0.6f, 0.6f, 0.6f),Easing.Sinusoidal.easeOut );
		// Selecting the toggle shows the restart button and deselecting hides it; while not
		// paused, Update hides it again the next frame.
		toggleButton.onToggle += delegate(UIToggleButton sender, bool newValue) {
			optionsButton.hidden = !newValue;
		};
		
		/*-------------------BOUTTONS------------------*/
		//resume
		resume = UIButton.create("resume.png","push-resume.png", 0, 0 );
		resume.positionFromTopLeft(0.4f, 0.45f);
		resume.onTouchUpInside += onTouchUpInsideResume;
		resume.hidden=true;
		resume.scaleTo(0.00000000001f,new Vector3(0.5f, 0.5f, 0.5f),Easing.Sinusoidal.easeOut );
		//options
		optionsButton = UIButton.create("restart.png","push-restart.png", 0, 0 );
		optionsButton.positionFromTopLeft(0.55f, 0.44f);
		optionsButton.onTouchUpInside += onTouchUpInsideOptionsButton;
		optionsButton.hidden=true;
		optionsButton.scaleTo(0.00000000001f,new Vector3(0.5f, 0.5f, 0.5f),Easing.Sinusoidal.easeOut );
		//menu principal
		MainMenu = UIButton.create("mainmenu02.png","push-mainmenu.png", 0, 0 );
		MainMenu.positionFromTopLeft(0.7f, 0.42f);
		MainMenu.onTouchUpInside += onTouchUpInsideMainMenu;
		MainMenu.hidden=true;
		MainMenu.scaleTo(0.00000000001f,new Vector3(0.5f, 0.5f, 0.5f),Easing.Sinusoidal.easeOut );
		
		/*-----------------------------------------------------------CORRECTIONS + REDIMENSIONNEMENTS-------------------------------------------*/
		if(Screen.width >= 800 && Screen.width < 1024 ){  //android
			parchemin.positionFromTopLeft(0.35f,0.4f);				
			toggleButton.scaleTo(0.00000000001f,new Vector3(0.9f, 0.9f, 0.9f),Easing.Sinusoidal.easeOut );
			parchemin.scaleTo(0.00000000001f,new Vector3(1.7f, 1.9f, 1.5f),Easing.Sinusoidal.easeOut );
			parchemin.centerize();
			toggleButton.positionFromTopRight(0.14f, 0.03f);
			
			MainMenu.positionFromTopLeft(0.7f, 0.37f);
			optionsButton.positionFromTopLeft(0.55f, 0.4f);
			resume.positionFromTopLeft(0.4f, 0.41f);
			MainMenu.scaleTo(0.00000000001f,new Vector3(0.75f, 0.75f, 0.75f),Easing.Sinusoidal.easeOut );
			optionsButton.scaleTo(0.00000000001f,new Vector3(0.75f, 0.75f, 0.75f),Easing.Sinusoidal.easeOut );
			resume.scaleTo(0.00000000001f,new Vector3(0.75f, 0.75f, 0.75f),Easing.Sinusoidal.easeOut );
			MainMenu.centerize();
			optionsButton.centerize();
			resume.centerize();
			
		}
		else if(Screen.width > 700 && Screen.width < 1024 ){ //iphone
			toggleButton.positionFromTopRight(0.15f, 0.01f);
		}
		else if(Screen.width >= 1024){  //pc
			parchemin.positionFromTopLeft(0.35f,0.4f);				
			toggleButton.scaleTo(0.00000000001f,new Vector3(0.9f, 0.9f, 0.9f),Easing.Sinusoidal.easeOut );
			parchemin.scaleTo(0.00000000001f,new Vector3(1.9f, 1.9f, 1.9f),Easing.Sinusoidal.easeOut );
			parchemin.centerize();
		
			toggleButton.positionFromTopRight(0.12f, 0.04f);
			// Screens 1400 pixels wide or more give the main-menu button a slightly larger left
			// offset.
			if(Screen.width >= 1400){
				MainMenu.positionFromTopLeft(0.63f, 0.39f);
			}
			else{
				MainMenu.positionFromTopLeft(0.63f, 0.37f);
			}
			optionsButton.positionFromTopLeft(0.485f, 0.4f);
			resume.positionFromTopLeft(0.35f, 0.41f);
			MainMenu.scaleTo(0.00000000001f,new Vector3(0.75f, 0.75f, 0.75f),Easing.Sinusoidal.easeOut );
			optionsButton.scaleTo(0.00000000001f,new Vector3(0.75f, 0.75f, 0.75f),Easing.Sinusoidal.easeOut );
			resume.scaleTo(0.00000000001f,new Vector3(0.75f, 0.75f, 0.75f),Easing.Sinusoidal.easeOut );
			MainMenu.centerize();
			optionsButton.centerize();
			resume.centerize();
		
		}
		else{ //autre
			parchemin.scaleTo(0.00000000001f,new Vector3(1.5f, 1.7f, 1.5f),Easing.Sinusoidal.easeOut );
			toggleButton.positionFromTopRight(0.15f, 0.03f);
		}
		
		
		}
	
	public void onTouchUpInsideOptionsButton(UIButton sender) {
		multi=true;
	}
	
	public void onTouchUpInsideResume(UIButton sender){
		// Resumes without the toggle path, so son stays false and the next Update does not play
		// the audio again.
		Reouven.audio.Play();
		manualPause=false;
		toggleButton.selected=false;
		passage=false;
		Time.timeScale = 1.0f;
	}
	public void onTouchUpInsideMainMenu(UIButton sender){
	
		Time.timeScale = 1.0f;
		Application.LoadLevel(Leveltoload);	
		}
	/// <summary>
	/// Prints the time, waits five seconds and prints again; WaitForSeconds uses scaled time, so it
	/// would not advance while timeScale is 0.
	/// </summary>
	IEnumerator Example() {
	    print(Time.time);
	    yield return new WaitForSeconds(5);
	    print(Time.time);
	}
	// Update is called once per frame
	void Update () {
		// Trace of a key press while unpaused: val 0 selects the toggle and sets val 1, the
		// unpaused block resets it to 0, and the pause branch sets it back to 1, so the next press
		// deselects.
		if(val==0){
			if (Input.GetButtonDown ("360_startButton")||Input.GetKeyDown(KeyCode.Escape)){
				toggleButton.selected=true;
				val =1;
					
			} 
		}
		
		else{
			if (Input.GetButtonDown ("360_startButton")||Input.GetKeyDown(KeyCode.Escape)){
				toggleButton.selected=false;
				val=0;
					
			} 
			
		}
		// Runs every unpaused frame, re-hiding the menu; son is consumed here so audio resumes the
		// frame after a toggle-driven resume.
		if(manualPause==false){
			val=0;
			parchemin.hidden=true;
			resume.hidden=true;
			optionsButton.hidden=true;
			MainMenu.hidden=true;
			if  (son ==true){
				Reouven.audio.Play();
				son=false;
			}
		}
		// Entering the pause stops time, pauses audio and shows the panel; passage keeps this
		// branch from repeating while the toggle stays selected.
		if (toggleButton.selected==true && passage ==false && manualPause==false ){ // faire la pause
			
			Time.timeScale = 0.0f;
			Reouven.audio.Pause();
			passage = true;
			manualPause = true;
			parchemin.hidden=false;
			resume.hidden=false;
			optionsButton.hidden=false;
			MainMenu.hidden=false;
			son=false;
			val =1;
		}
		
		
		else if ( toggleButton.selected==false && passage ==true  && manualPause ==true)
		{
			Time.timeScale = 1.0f;
			passage = false;
			manualPause = false;
			print (Time.timeScale);
			son=true;
			val=1;	
		}	
		
		else if (manualPause ==true && Time.timeScale ==1.0f){
			Time.timeScale = 0.0f;
			val=0;
			
		}
		
		}
	
}
