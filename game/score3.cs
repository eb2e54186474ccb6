/*
 * Shows high-score slot 3 as a row of score, time and name, read from PlayerPrefs in Start, where
 * missing keys read as 0. When the latest game's score matches this slot, the row blinks and
 * keystrokes edit the name, which is saved back every frame. The check reads Score4.SavedScore4,
 * which Score4 sets in its own Start.
 */
using UnityEngine;

public class Score3 : MonoBehaviour{

    /// <summary>
    /// newScore is the latest game's score from slot 0, not this slot's score.
    /// </summary>
    public int newScore;
    public int  Time3;

    [System.NonSerialized]
    public static string Name3;
    [System.NonSerialized]
    public static int SavedScore3;

    public GUIStyle style;
    public Texture2D selectline;


    public float alpha ;
    public bool borneSup;
    public bool ouvert;


    public Font iphone3;
    public Font iphone4;

    /// <summary>
    /// Moves alpha by 0.02 per call between about 0.1 and 0.9, reversing at each bound. It runs
    /// once per Update while the row is selected, so the blink speed follows the frame rate.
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
        SavedScore3 = PlayerPrefs.GetInt("3HScore");
        Time3 = PlayerPrefs.GetInt("3HScoreTime");
        Name3 = PlayerPrefs.GetString("3HScoreName");


        guiText.text = SavedScore3.ToString();



    
        if (Screen.width<1024 && Screen.height<768)
            style.font = iphone3;
        else
            style.font=iphone4;
        
    }
	


    public virtual void Update() {


        // The last game's score landed here if it is slot 3's score and above slot 4's, since a tie
        // goes under the older entry.
        if (newScore == SavedScore3 && newScore > Score4.SavedScore4)
        {

            ChangeColors();

            // The name is saved before this frame's keys are applied, so each edit is written on
            // the following frame.
            PlayerPrefs.SetString("3HScoreName", Name3);
            foreach (var ch in Input.inputString) {
                // Backspace removes the last character and is ignored on an empty name. Enter or
                // Return only logs the name, and any other character is appended.
                if (ch == '\b') {
                    if (Name3.Length != 0)

                        Name3 = Name3.Substring(0, Name3.Length-1);

                }

                else if (ch == '\n' || ch == '\r') {
                    print("User entered his name: " + Name3);


                }

                else {
                    Name3 = Name3+ch;
                }

                
            }
            
        }
            
        
    }

    public virtual void OnGUI()
    {

        // Times are stored in seconds, so 125 shows as "2: 5sec".
        int minutes=Time3/60;
        int seconds=Time3%60;
        string Timetext=minutes + ": " + seconds+"sec";
        GUI.Label(new Rect(Screen.width-Screen.width/1.3f,Screen.height/2.03f,Screen.width/2,Screen.height/3),guiText.text,style);
        GUI.Label(new Rect(Screen.width-Screen.width/2,Screen.height/2.03f,Screen.width/2,Screen.height/3),Timetext,style);

        if(GUI.Button(new Rect(Screen.width-Screen.width/4.5f,Screen.height/2.03f,Screen.width/2,Screen.height/3),Name3,style)){


        }


        // The color is set after the labels and button are drawn, so the alpha fades only the
        // highlight texture below.
        GUI.color= new Color(1,1,1,alpha);




        if (newScore==SavedScore3 && newScore>Score4.SavedScore4)
            GUI.DrawTexture(new Rect(Screen.width/1000,Screen.height/2.1f,Screen.width,Screen.height/10),selectline);











    }





}
