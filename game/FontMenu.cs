/*
 * Runs a character selection screen with Unity's immediate-mode GUI. While MainMenu.page is 1 it
 * draws three character slots and a start button, and two of the slots unlock from high scores in
 * PlayerPrefs. Update moves the slot index choixperso with the arrow keys or the stick, and OnGUI
 * applies whichever slot that index points at on every pass, so keyboard, pad and mouse all reach
 * the same selection code. Starting runs fin, which sets the static scene flag to draw a
 * full-screen cover and then loads levelToLoad.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class FontMenu : MonoBehaviour {
	
	private GUITexture myGUITexture;	
	public Vector3 scale;	
	/// <summary>
	/// These are the live images OnGUI draws. The selection blocks overwrite entries 1, 2, 3 and 5
	/// with entries of initexture, and fin copies entry 7 over entry 6.
	/// </summary>
	public Texture2D[] texture;
	public Texture2D[] initexture;
	public GUIStyle mystyle;
	public string levelToLoad;
	public AudioClip[] sound;
	/// <summary>
	/// Static, so it is shared by every instance. Start clears it, and fin sets it so OnGUI draws
	/// the cover texture.
	/// </summary>
	static public bool scene;
	/// <summary>
	/// This is the on-screen slot: 0 left, 1 middle, 2 right. Update keeps it between 0 and 2.
	/// </summary>
	public int choixperso;
	/// <summary>
	/// Set after one step so that a held stick moves the selection only once. It is cleared when
	/// the horizontal axis returns inside ±0.5.
	/// </summary>
	public bool ini;
	
	public virtual void StartFollowPath (){				
		// Re-issued on every FixedUpdate. It scales the arrow toward scale and back in a
		// 0.4-second linear ping-pong.
		iTween.ScaleTo(gameObject, 
						iTween.Hash(
									"scale", scale, 
									"easetype", "linear", 
									"looptype", "pingpong", 
									"time", 0.4f
									));	
	}
	
	public virtual void Start (){
		scene=false;
		Time.timeScale=1;
		///////texture fleche///////						
		myGUITexture = gameObject.GetComponent("GUITexture") as GUITexture;
		// Example with a 1150 by 720 screen: x = 1000 - 1150 = -150, y = 720 - 576 = 144, width
		// 287 (Screen.width/4 is integer division), height 180.
		myGUITexture.pixelInset = new Rect (
											(Screen.width/1.15f)-Screen.width,				
											Screen.height - Screen.height/1.25f,
											Screen.width/4,
											Screen.height/4 
											);
		///////fin texture fleche///////
	}
	
	public virtual void FixedUpdate (){
		
		///pour pas afficher les fleches//
		if(MainMenu.page==1)myGUITexture.enabled = false;
		else myGUITexture.enabled = true;
		
		///////tween des fleches//////
		StartFollowPath();
		///////fin tween des fleches//////
			
		////initialisation////
		if(texture[5]==initexture[5]){
			Perso.choixcharacter = 0;	
		}		
		////FIN initialisation////
			
			///lancer le jeux avec/ si appuie sur la touche entrée du clavier ou le bouton A de la manette///
			
			if(Input.GetKey(KeyCode.Return) && MainMenu.page==1 || Input.GetButtonDown("360_AButton") && MainMenu.page==1){
				StartCoroutine(fin());
				audio.PlayOneShot(sound[1]);
			}
		///fin lancer le jeux avec/ si appuie sur la touche entrée du clavier ou le bouton A de la manette///
			
		}
	public virtual void Update (){
		
		///pour choisir le personnage avec la manette///		
		if(Input.GetAxis("Horizontal")>0.5f || Input.GetAxis("Horizontal")<-0.5f)print("ok");	
			
		else ini = false; ///initialisation du clavier et de la manette///
		 // Example: with choixperso at 0 and the stick at 0.8, it becomes 1 and ini is set. Later
		 // frames with the stick still pushed skip this block, and only after the stick drops back
		 // inside ±0.5 can it step to 2.
		 if(!ini){
				if(choixperso>=0 && choixperso <2)if((Input.GetKeyDown(KeyCode.RightArrow) || Input.GetAxis("Horizontal")>0.5f)){
					choixperso+=1;
					audio.PlayOneShot(sound[0]);
					ini = true;
				}				
				if(choixperso<=2 && choixperso >0)if((Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetAxis("Horizontal")<-0.5f)){
					choixperso-=1;
					audio.PlayOneShot(sound[0]);
					ini = true;
				}
		}		
		///fin pour choisir le personnage avec la manette///		
	}
	
	public virtual void OnGUI (){
		
		// A key that was never saved reads as 0, which leaves both extra slots locked.
		int htobi = PlayerPrefs.GetInt("1HScore");
		int hkobi = PlayerPrefs.GetInt("2HScore");
		
		if(MainMenu.page==1){		
			GUI.Label(new Rect(				
						(Screen.width/3.8f),				
						Screen.height - Screen.height/1.1f,
						Screen.width/2,
						Screen.height/2
					),
					texture[0]
				);					
			
			// The block also runs whenever choixperso is 0, so the selection is reapplied on every
			// OnGUI pass, not only on a click.
			if(GUI.Button(new Rect(				
							(Screen.width/20.8f),				
							Screen.height - Screen.height/1.4f,
							Screen.width/4,
							Screen.height/2
							),texture[5],mystyle) || choixperso == 0 
					){
						texture[2] = initexture[2];
						texture[5] = initexture[5];
						texture[1] = initexture[1];
						MainMenu.choixpersonnage("Yaniv",0);
						choixperso = 0;
						Perso.choixcharacter = 0;						
					}		
			
			
			// The right slot unlocks at 1HScore of 5000 or more and 2HScore above 3000. Otherwise
			// texture[9] is drawn in its place.
			if(htobi >= 5000 && hkobi >3000 ){
				if(GUI.Button(new Rect(				
								(Screen.width/1.5f),				
								Screen.height - Screen.height/1.4f,
								Screen.width/4,
								Screen.height/2
								),texture[2],mystyle) || choixperso == 2 
						){
							texture[2] = initexture[3];
							texture[5] = initexture[4];
							texture[1] = initexture[1];
							// Slot 2 maps to character 1, and slot 1 maps to character 2.
							Perso.choixcharacter = 1;
							MainMenu.choixpersonnage("Simhoo",1);
							choixperso = 2;
						}			
			}
			else
				GUI.Label(new Rect(				
							(Screen.width/1.5f),				
							Screen.height - Screen.height/1.4f,
							Screen.width/4,
							Screen.height/2
						),
						texture[9]
					);
			
			// The middle slot needs only 1HScore above 3000. Otherwise texture[10] is drawn.
			if(htobi >3000 ){
				if(GUI.Button(new Rect(				
								(Screen.width/2.8f),				
								Screen.height - Screen.height/1.4f,
								Screen.width/4,
								Screen.height/2
								),texture[1],mystyle) || choixperso==1 
						){
							texture[3] = initexture[2];
							texture[2] = initexture[2];
							texture[5] = initexture[4];
							texture[1] = initexture[8];
							Perso.choixcharacter = 2;
							MainMenu.choixpersonnage("Rivka",2);
							choixperso = 1;
						}	
			}
			else
				GUI.Label(new Rect(				
							(Screen.width/2.8f),	
							Screen.height - Screen.height/1.4f,
							Screen.width/4,
							Screen.height/2
						),
						texture[10]
					);			
			
			
			
			
			if(GUI.Button(new Rect(				
							(Screen.width/2.3f),				
							Screen.height - Screen.height/5.8f,
							Screen.width/10,
							Screen.height/8
							),texture[6]
							,mystyle
						)
					){
						audio.PlayOneShot(sound[1]);
						StartCoroutine(fin()); 
					}
			// Once fin has set scene, the full-screen texture[8] covers the menu during the fade.
			if(scene)
					GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),texture[8]);
		}		
	}
	
	public virtual IEnumerator fin (){
			
			// Shows the pressed start image, sets scene after 0.3 s, and loads the level 3.8 s
			// after the start.
			texture[6] = texture[7];		
			yield return new WaitForSeconds (0.3f);	 
			scene=true;
			yield return new WaitForSeconds (3.5f);
			scene=true;		
			Application.LoadLevel (levelToLoad);
	}
}
