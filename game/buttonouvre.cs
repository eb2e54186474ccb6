/*
 * Handles pickups and on-screen prompts in a house scene. Start copies text and textures from the
 * array that matches MainMenu.newlangue and resets the static flags. After 11.5 s it turns on
 * modeani and appatitionframe. Public static flags, some on other classes such as cameraniveau0,
 * mark which interaction is pending. Update checks them in a fixed order, and on a confirm input
 * it plays a sound, hides or destroys objects and sets score.ajoutscore. OnGUI follows almost the
 * same order to draw the matching panel and text. Coroutines started every frame fade the alpha
 * and alpha2 overlays.
 */
using UnityEngine;
using System.Collections;

public class buttonouvre : MonoBehaviour {
    public GUIStyle mystyle;
	/// <summary>
	/// These static flags are reset in Start, so values from an earlier run of the scene do not
	/// carry over. debutchambre and characchoix are not reset.
	/// </summary>
	static public bool activate;
	static public bool activatecartable;
	static public bool finactive;
	/// <summary>
	/// The elements are overwritten in place from textureAnglais or textureHebreu, which must be at
	/// least as long as texture. When newlangue is 2, the inspector values stay.
	/// </summary>
	public Texture2D[] texture;
	public Texture2D[] textureAnglais;
	public Texture2D[] textureHebreu;
	static public bool tsedaka;
    static public bool livre;
    static public bool houmash; 
    public GameObject tsedaka2;
    public GameObject livreobj;
	public GameObject houmashobj;
	static public bool appatitionframe;
    public GameObject armoire;
    public AudioClip[] soundmaison ;
    public GameObject cartable;
    public GameObject cartableitem;
    public GameObject item;
    public Transform keli;
	static public bool tsitsit;
	static public bool tsitsitact;
	static public bool activeassi;
    static public bool bouge;
	public float alpha;
	public float alpha2;
	public bool borneSup;
	public bool act;
	public GameObject collidert;
	public string[] text;
	public string[] textanglais;
	public string[] textHebreu;
	public Font iphone4;
	public bool modeani;
	/// <summary>
	/// obj[0], obj[1] and obj[2] are destroyed together with tsedaka2, livreobj and houmashobj.
	/// </summary>
	public GameObject[] obj;
	static public bool characchoix;
    static public bool debutchambre=true;


	public IEnumerator Start ()
	{
		int value=0;
		if(MainMenu.newlangue==0){
			for(value=0;value<(text.Length);value++)
				text[value]=textanglais[value];
			for(value=0;value<(texture.Length);value++)
				texture[value]=textureAnglais[value];
		}
		else if(MainMenu.newlangue==1){
			for(value=0;value<(text.Length);value++)
				text[value]=textHebreu[value];
			for(value=0;value<(texture.Length);value++)
				texture[value]=textureHebreu[value];
		}
		// This runs after the language copy, so text[6] is already translated. FindWithTag returns
		// null when no object has the tag, and the next line would then throw.
		if(Perso.choixcharacter==2){
			text[2]=text[6];
			var tsitsitkatan=GameObject.FindWithTag("simhoobag").transform;
			tsitsitkatan.renderer.enabled=true;
			var caissecollider=GameObject.FindWithTag("collider").transform;
			caissecollider.active=false;
		}
		// Only the font assignment depends on this if. The flag resets below run at every screen
		// width.
		if(Screen.width>=800)
			mystyle.font=iphone4;
			livre=false;
			houmash=false;
			activate=false;
			activatecartable=false;
			finactive=false;
			tsedaka=false;
			appatitionframe=false;
			tsitsit=false;
			tsitsitact=false;
			activeassi=false;
			bouge=false;
			borneSup=false;
			act=false;
			modeani=false;

			// The prompt mode starts only after this fixed 11.5 s wait.
			yield return new WaitForSeconds (11.5f);
			modeani=true;
			appatitionframe=true;

	}
	/// <summary>
	/// Update starts a new copy every frame, so many copies run at once, and each one does a single
	/// step after its 1 s wait. While fading in, each copy adds 0.1 until alpha reaches 1, which
	/// sets borneSup. After that, copies wait 4 more seconds and subtract 0.01.
	/// </summary>
	public IEnumerator changecolor(){
		
		yield return new WaitForSeconds (1f);
		act=true;
		if(!(alpha>=1)&&!borneSup&&act)
		{
			alpha+=0.1f;
			if(!(alpha-1<0)){
				borneSup=true;
			}
		}
		else if(!(alpha <= 0)&&borneSup&&act)
		{
			yield return new WaitForSeconds (4f);
			alpha-=0.01f;
			if(!(alpha-1>0)){
				act=false;
			}
		}	
	}

	/// <summary>
	/// Plays "keli2" for any choixcharacter above 0, otherwise "keli". Clearing activeassi makes it
	/// play once for each time the flag is set.
	/// </summary>
	public void essai(){
		if(activeassi)
		{
			if(Perso.choixcharacter>0)
				keli.animation.CrossFade ("keli2");
			else
				keli.animation.CrossFade ("keli");
			activeassi=false;
		}
	}

	public void Update()
	{

		essai();
		// Both coroutines are started on every frame, so their changes pile up at the frame rate
		// once their delays have passed.
		StartCoroutine(changecolor());
		StartCoroutine(attentegui());
		// While appatitionframe is true, scale.appui is forced true each frame. A false
		// scale.appui is one of the confirm inputs below.
		if(appatitionframe){	
			scale.appui =true;
		}
			

		// This else-if chain handles at most one pending interaction per frame, in this order.
		if(tsitsitact&&tsitsit)
		{
			if(!scale.appui||(Input.GetKeyDown(KeyCode.Return))||(Input.GetButtonDown("360_AButton")))
			{
				if(Perso.choixcharacter==2){
					var tsitsitkatan=GameObject.FindWithTag("simhoobag").transform;
					tsitsitkatan.renderer.enabled=false;
				}
				else
				{
					item.active =  false;
				}
				audio.PlayOneShot(soundmaison[0]);
				activate =  true;
				score.ajoutscore=true;
				tsitsitact=false;
			}

		}
		else if(cameraniveau0.armoireouvre&&tsitsitact==false)
		{

			if(!scale.appui||(Input.GetKeyDown(KeyCode.Return))||(Input.GetButtonDown("360_AButton")))
			{
				// Opening the wardrobe sets tsitsitact, so the next confirm goes to the first
				// branch.
				armoire.animation.CrossFade("ouvre");
				audio.PlayOneShot(soundmaison[2]);
				activate  = true;
				cameraniveau0.armoireouvre=false;
				scale.appui=true;
				tsitsitact=true;

			}

		}
		else if(cameraniveau0.cartablecache)
		{
			if(!scale.appui||(Input.GetKeyDown(KeyCode.Return))||(Input.GetButtonDown("360_AButton")))
			{
				// When choixcharacter is 1 or more, the tagged "cartable" object is shown instead
				// of cartable.
				if(Perso.choixcharacter>=1){
					
					var bag=GameObject.FindWithTag("cartable").transform;
					cartableitem.renderer.enabled=false;
					bag.renderer.enabled=true;
				}
				else
					cartable.renderer.enabled=true;
				cartableitem.renderer.enabled=false;
				audio.PlayOneShot(soundmaison[0]);
				cameraniveau0.cartablecache=false;

			}

		}
		else if(tsedaka)
		{

			if(!scale.appui||(Input.GetKeyDown(KeyCode.Return))||(Input.GetButtonDown("360_AButton")))
			{
				audio.PlayOneShot(soundmaison[0]);
				activate  = true;
				score.ajoutscore=true;
				// Clearing the flag after Destroy keeps this branch from running again on
				// destroyed objects.
				Destroy(tsedaka2);
				Destroy(obj[0].gameObject);
				tsedaka=false;
			}

		}

		else if(livre)
		{
			if(!scale.appui||(Input.GetKeyDown(KeyCode.Return))||(Input.GetButtonDown("360_AButton")))
			{
				audio.PlayOneShot(soundmaison[0]);
				activate  = true;
				score.ajoutscore=true;
				Destroy(livreobj);
				Destroy(obj[1].gameObject);
				livre=false;
			}
			
		}
		else if(houmash){
			if(!scale.appui||(Input.GetKeyDown(KeyCode.Return))||(Input.GetButtonDown("360_AButton")))
			{
				audio.PlayOneShot(soundmaison[0]);
				activate  = true;
				score.ajoutscore=true;
				Destroy(houmashobj);
				Destroy(obj[2].gameObject);
				houmash=false;
			}
		}
    }
	/// <summary>
	/// Waits 4 s, then dims alpha2 by 0.05, but only while varmaison.maison is false and alpha2 is
	/// not negative.
	/// </summary>
	public IEnumerator attentegui(){
		if(!(alpha2<0)&&!varmaison.maison){
			yield return new WaitForSeconds (4);
			alpha2-=0.05f;
		}
	}

    public void OnGUI()
    {

		if(tsitsitact&&tsitsit)
		{
			cameraniveau0.armoireouvre=false;
			GUI.DrawTexture(new Rect(Screen.width/5,Screen.height/30, Screen.width/2, Screen.height/2),texture[3]);
			GUI.Label(new Rect(Screen.width/5, Screen.height - (Screen.height/1.010f), Screen.width/2, Screen.height/2),text[2],mystyle);
		}
		else if(!varmaison.maison)
		{
			// While varmaison.maison is false, a full-screen texture[7] tinted by alpha2 covers
			// every later branch.
			GUI.color= new Color(alpha2,alpha2,alpha2,1);
			GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height),texture[7]);
		}
		else if(cameraniveau0.armoireouvre && tsitsitact==false)
		{
			GUI.DrawTexture(new Rect(Screen.width/5,Screen.height/30, Screen.width/2, Screen.height/2),texture[1]);
		}
        else if(cameraniveau0.cartablecache)
		{

			GUI.DrawTexture(new Rect(Screen.width/5,Screen.height/30, Screen.width/2, Screen.height/2),texture[5]);
		}
		else if(CameraRelativeControl.assigui||Perso.assigui)
		{
			// The GUI calls at the start of modeani2 run inside this OnGUI call. Code after its
			// yield runs later, outside OnGUI.
			StartCoroutine(modeani2());
		}
		else if(bouge && debutchambre)
		{
			GUI.DrawTexture(new Rect(Screen.width/5,Screen.height/30, Screen.width/2, Screen.height/2),texture[6]);
		}
        else if(tsedaka)
        {

			GUI.DrawTexture(new Rect(Screen.width/5,Screen.height/30, Screen.width/2, Screen.height/2),texture[3]);
			GUI.Label(new Rect(Screen.width/5, Screen.height - (Screen.height/1.010f), Screen.width/2, Screen.height/2),text[1],mystyle);
        }
		else if(livre)
		{
			GUI.DrawTexture(new Rect(Screen.width/5,Screen.height/15, Screen.width/2, Screen.height/2),texture[3]);
			GUI.Label(new Rect(Screen.width/5, Screen.height/30, Screen.width/2, Screen.height/2),text[0],mystyle);
		}
		else if(houmash) 
		{
			GUI.DrawTexture(new Rect(Screen.width/5,Screen.height/15, Screen.width/2, Screen.height/2),texture[3]);
			GUI.Label(new Rect(Screen.width/5, Screen.height/30, Screen.width/2, Screen.height/2),text[4],mystyle);
		}	
		else if(finactive)
		{
			GUI.DrawTexture(new Rect(Screen.width/5,Screen.height/30, Screen.width/2, Screen.height/2),texture[3]);
			GUI.Label(new Rect(Screen.width/5, Screen.height - (Screen.height/0.99f), Screen.width/2, Screen.height/2),text[3],mystyle);
		}
		// This label is drawn last on every call, at alpha, over whichever panel was chosen above.
		GUI.color= new Color(1,1,1,alpha);
		GUI.Label(new Rect(Screen.width/1.6f,Screen.height/8, Screen.width/4, Screen.height/4),texture[4]);
    }

	/// <summary>
	/// While modeani is true, it shows text[5] and clears modeani after 2 s. After that, a confirm
	/// clears the assigui and assireouven flags and sets activeassi, and essai then plays the
	/// animation on the next Update.
	/// </summary>
	public IEnumerator modeani2(){
		if(modeani){
			GUI.DrawTexture(new Rect(Screen.width/5,Screen.height/30, Screen.width/2, Screen.height/2),texture[3]);
			GUI.Label(new Rect(Screen.width/5, Screen.height - (Screen.height/0.99f), Screen.width/2, Screen.height/2),text[5],mystyle);
			yield return new WaitForSeconds (2f);
			modeani=false;

		}
		else{
			GUI.DrawTexture(new Rect(Screen.width/5,Screen.height/30, Screen.width/2, Screen.height/2),texture[0]);
			// This uses GetButton, so holding the controller button counts, where the other
			// confirms need a fresh press.
			if(!scale.appui||(Input.GetKeyDown(KeyCode.Return))||(Input.GetButton("360_AButton")))
			{	
				CameraRelativeControl.assireouven=false;
				Perso.assireouven=false;
				activeassi=true;
				cameraniveau0.netilatyadaim=true;
				Perso.assigui=false;
				CameraRelativeControl.assigui=false;
		}
		}
	}
}
