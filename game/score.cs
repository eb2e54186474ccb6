/*
 * Keeps the running score in static fields, which other components raise by setting flags, and
 * shows it on screen. FixedUpdate consumes each flag once, adds its bonus, and while
 * collision.memscore is true writes the score to the slot 0 keys that Score3 to Score5 read.
 * AddScore inserts a result into the five-slot high-score table in PlayerPrefs. Start must run
 * before FixedUpdate, because it creates the text instance that FixedUpdate updates.
 */
using UnityEngine;

public class score : MonoBehaviour{
	
    [System.NonSerialized]
    public static int newScore;
	
    [System.NonSerialized]
    public static string newName;
	
    [System.NonSerialized]
    public static int oldScore;
	
    [System.NonSerialized]
    public static string oldName;
	
    [System.NonSerialized]
    public static int SlotIndex;
    public int livre ;
    /// <summary>
    /// These flags are one-shot requests: FixedUpdate adds the matching bonus and clears the flag
    /// in the same step.
    /// </summary>
    [System.NonSerialized]
    public static bool ajoutscore;
    [System.NonSerialized]
    public static bool additionalscore;
    [System.NonSerialized]
    public static bool additionalparchemin;
    [System.NonSerialized]
    public static bool additionalfivebook;
    [System.NonSerialized]
    public static bool additionalsimhoo;
    [System.NonSerialized]
    public static int ScoreSlotCount;
    public GUIStyle mystyle;


    [System.NonSerialized]
    public static int newTime;
    [System.NonSerialized]
    public static int oldTime;
    public Font iphone3;
    public Font iphone4;
    private UITextInstance text1;



    public virtual void Start () {
        UIText showcards= new UIText("showcard", "showcard.png");
        showcards.alignMode = UITextAlignMode.Center;
        // Text layout depends on screen width. Widths from 640 to 720 get scale 0.72 at (87,39),
        // widths above 850 get 0.67 at (130,56), and all others get 0.44.
        if(Screen.width >= 640 && Screen.width <= 720){
            text1 = showcards.addTextInstance(newScore.ToString(), 87, 39, 0.72f, 5, Color.black, UITextAlignMode.Left, UITextVerticalAlignMode.Top);
        }
        else if(Screen.width>850){
            text1= showcards.addTextInstance(newScore.ToString(), 130, 56, 0.67f, 5, Color.black, UITextAlignMode.Left, UITextVerticalAlignMode.Top);
        }
        else{
            text1 = showcards.addTextInstance(newScore.ToString(), 87, 39, 0.44f, 5, Color.black, UITextAlignMode.Left, UITextVerticalAlignMode.Top);
        }
        // The text above was created with the previous score, and the next FixedUpdate shows this
        // zero.
        if (varmaison.maison) {
            newScore=0;
        }
        ajoutscore = false;
        // livre is the ajoutscore bonus and is forced to 100 here, whatever the inspector held.
        livre = 100;
        oldScore = 200;

        // The smaller font is used only when both dimensions are under the limits.
        if (Screen.width<800 && Screen.height<480){
            mystyle.font = iphone3;
        } else
        {
            mystyle.font=iphone4;
            mystyle.contentOffset=new Vector2(0,0);
        }


        additionalfivebook = false;
        additionalparchemin = false;


    }


    public virtual void FixedUpdate () {
        text1.text = newScore.ToString();

        newTime  = Timer.temporimanente;
        if (additionalscore) {
            newScore = newScore + 10;
            if (timerfin.temporimanente > 0 && collision.memscore) {
                // The cast truncates. With deltaTime 0.02, 50 - 0.2 = 49.8 becomes 49, so the
                // value drops by a whole unit per step.
                timerfin.temporimanente = (int)(timerfin.temporimanente - 10 * Time.deltaTime);
            }
            additionalscore = false;
        }
        else if (additionalparchemin) {
            newScore = newScore + 500;
            if (parchemin_animation.parchemin > 0 && collision.memscore) {
                // Subtracting a deltaTime below 1 from a positive int and truncating lowers it by
                // exactly 1, for example 3 to 2.
                parchemin_animation.parchemin = (int)(parchemin_animation.parchemin - Time.deltaTime);
            }
            additionalparchemin = false;
        }
        if (additionalfivebook) {
            newScore = newScore + 750;
            additionalfivebook = false;
        }
        if (additionalsimhoo) {
            newScore = newScore + 50;
            additionalsimhoo = false;
        }
        if (ajoutscore) {
            newScore = newScore + livre;
            ajoutscore = false;
        }
        if (collision.memscore) {
            // Slot 0 holds the latest game's score and name. The rows in Score3 to Score5 compare
            // it with their own slots to find the row to highlight.
            PlayerPrefs.SetInt("0HScore", newScore);
            PlayerPrefs.SetString("0HScoreName", newName);
        }
    }

    public virtual void OnGUI() {
        if (collision.memscore) {
            // The score string is stored in this object's GUIText and reused as the label text.
            guiText.text = newScore.ToString();
            if(Screen.width>800){
                // Label placement scales with the screen: above 800 pixels wide it starts at about
                // 56% of the width, otherwise at half.
                GUI.Label(new Rect(Screen.width/1.8f,Screen.height/1.13f,Screen.width/2,Screen.height/3),guiText.text,mystyle);
            } else{
                GUI.Label(new Rect(Screen.width/2, Screen.height/1.16f, Screen.width/2, Screen.height/3), guiText.text, mystyle);
            }

        }
    }


    /// <summary>
    /// Treats slots 1 to 5 as a table sorted highest first. A slot with a lower score takes the
    /// carried entry, and the displaced entry is carried on; an empty slot takes the carry and
    /// resets it to 0. Ties are not swapped. For example, with 900, 500, 300 stored and 600 added,
    /// slot 2 gets 600, slot 3 gets 500, empty slot 4 gets 300, and slot 5 gets 0.
    /// </summary>
    public static void  AddScore (string name, int score, int time) {
        newScore = score;
        newName = name;	
        newTime = time;
        SlotIndex = 1;
        for (; SlotIndex<6; SlotIndex++)
            if (PlayerPrefs.HasKey(SlotIndex + "HScore")) {
                if (PlayerPrefs.GetInt(SlotIndex + "HScore") < newScore) {
                    oldTime = PlayerPrefs.GetInt(SlotIndex + "HScoreTime");
                    oldScore = PlayerPrefs.GetInt(SlotIndex + "HScore");
                    oldName = PlayerPrefs.GetString(SlotIndex + "HScoreName");
                    PlayerPrefs.SetInt(SlotIndex + "HScore", newScore);
                    PlayerPrefs.SetInt(SlotIndex + "HScoreTime", newTime);
                    PlayerPrefs.SetString(SlotIndex + "HScoreName", newName);
                    newScore = oldScore;
                    newName = oldName;
                    newTime = oldTime;
                }

            } else {
                PlayerPrefs.SetInt(
                    SlotIndex + "HScore",
                    newScore);
                PlayerPrefs.SetInt(
                    SlotIndex + "HScoreTime",
                    newTime);
                PlayerPrefs.SetString(
                    SlotIndex + "HScoreName",
                    newName);
                newScore = 0;
                newName = string.Empty;
                newTime = 0;
            }

    }

	


}
