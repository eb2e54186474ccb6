/*
 * Shows high-score slot 4 as one row: score, time in minutes and seconds, and name, all loaded
 * from PlayerPrefs in Start. When the latest game's score equals this slot and beats slot 5, the
 * row blinks and typed keys edit the name, which is saved back every frame. Score4 sets
 * SavedScore4 for Score3 to read and reads Score5's static in turn.
 */
using UnityEngine;

public class Score4 : MonoBehaviour{
	
	/// <summary>
	/// newScore holds the slot 0 score of the last game and is compared with this slot.
	/// </summary>
	public int newScore;
    public int  Time4;

    [System.NonSerialized]
    public static string Name4;
    [System.NonSerialized]
    public static int SavedScore4;

    public GUIStyle style;
    public Texture2D selectline;


    public float alpha ;
    public bool borneSup;
    public bool ouvert;


    public Font iphone3;
    public Font iphone4;

    /// <summary>
    /// Ping-pongs alpha by 0.02 between about 0.1 and 0.9, reversing at each bound. It is called
    /// once per Update while the row is selected.
    /// </summary>
    public  virtual void ChangeColors() {
            if (!borneSup) {
                alpha += 0.02f;

                if (alpha - 0.9f >= 0)
                    borneSup = true;
            }
            else {
                alpha -= 0.02f;
                if (alpha - 0.1f <= 0)
                    borneSup = false;
            }
        }

    public virtual void Start(){



        newScore = PlayerPrefs.GetInt("0HScore");
        SavedScore4 = PlayerPrefs.GetInt("4HScore");
        Time4 = PlayerPrefs.GetInt("4HScoreTime");
        Name4 = PlayerPrefs.GetString("4HScoreName");


        guiText.text = SavedScore4.ToString();



       
        if (Screen.width<1024 && Screen.height<768)
            style.font = iphone3;
        else
            style.font=iphone4;
        
    }
	


    public virtual void Update() {


        // This reads the static that Score5 fills in its Start. Until Score5 has run, it holds its
        // previous value, which is 0 on first launch.
        if (newScore==SavedScore4 && newScore>Score5.SavedScore5)
        {

            ChangeColors();

            // Saving happens before the keys below are applied, so an edit reaches PlayerPrefs one
            // frame later.
            PlayerPrefs.SetString("4HScoreName", Name4);
            foreach (var ch in Input.inputString) {
                // Backspace trims one character unless the name is empty, Enter or Return only
                // logs, and any other character is appended.
                if (ch == '\b') {
                    if (Name4.Length != 0)

                        Name4 = Name4.Substring(0, Name4.Length-1);

                }

                else if (ch == '\n' || ch == '\r') {
                    print("User entered his name: " + Name4);


                }

                else {
                    Name4 = Name4+ch;
                }

                
            }
            
        }
            
        
    }

    public virtual void OnGUI()
    {

        // Seconds split into minutes and seconds: 61 shows as "1: 1sec".
        int minutes=Time4/60;
        int seconds=Time4%60;
        string Timetext=minutes + ": " + seconds+"sec";
        // The three score rows differ only in slot keys and heights. This row sits at height/1.57,
        // and its highlight at height/1.6.
        GUI.Label(new Rect(Screen.width-Screen.width/1.3f,Screen.height/1.57f,Screen.width/2,Screen.height/3),guiText.text,style);
        GUI.Label(new Rect(Screen.width-Screen.width/2,Screen.height/1.57f,Screen.width/2,Screen.height/3),Timetext,style);

        if(GUI.Button(new Rect(Screen.width-Screen.width/4.5f,Screen.height/1.57f,Screen.width/2,Screen.height/3),Name4,style)){


        }


        // Setting the color after the row is drawn means the alpha affects only the highlight
        // texture.
        GUI.color= new Color(1,1,1,alpha);




        // A tie with slot 5's score does not highlight this row: the new entry went under it.
        if (newScore==SavedScore4 && newScore>Score5.SavedScore5)
            GUI.DrawTexture(new Rect(Screen.width/1000,Screen.height/1.6f,Screen.width,Screen.height/10),selectline);











    }






}
