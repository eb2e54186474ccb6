/*
 * Shows high-score slot 5, the last row, as score, time and name, all read from PlayerPrefs in
 * Start. No lower slot exists to compare against, so equality with the latest game's score alone
 * selects the row for blinking and name editing. Score5 sets SavedScore5 in Start, and Score4
 * reads it to decide its own highlight.
 */
using UnityEngine;

public class Score5 : MonoBehaviour{
	

    [System.NonSerialized]
    public static string Name5;
    [System.NonSerialized]
    public static int SavedScore5;
    public int Time5;
    public GUIStyle style;
    public Texture2D selectline;




    /// <summary>
    /// This is the latest game's score from slot 0, used only for the match test.
    /// </summary>
    public int newScore;

    public float alpha ;
    public bool borneSup;
    public bool ouvert;

    public Font iphone3;
    public Font iphone4;

    /// <summary>
    /// Moves alpha by 0.02 per call between about 0.1 and 0.9, reversing direction when a bound is
    /// crossed.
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
        SavedScore5 = PlayerPrefs.GetInt("5HScore");
        Time5 = PlayerPrefs.GetInt("5HScoreTime");
        Name5 = PlayerPrefs.GetString("5HScoreName");


        guiText.text = SavedScore5.ToString();



 
        if (Screen.width<1024 && Screen.height<768)
            style.font = iphone3;
        else
            style.font=iphone4;
        
    }
	


    public virtual void Update() {


        // A score equal to slot 4's went under it, so it belongs here when slot 5 holds it.
        if (newScore==SavedScore5)
        {

            ChangeColors();

            // The saved name lags the typed one by one frame, because the keys are handled after
            // this write.
            PlayerPrefs.SetString("5HScoreName", Name5);
            foreach (var ch in Input.inputString) {
                // Backspace on an empty name does nothing, Enter or Return only prints, and other
                // characters are appended.
                if (ch == '\b') {
                    if (Name5.Length != 0)

                        Name5 = Name5.Substring(0, Name5.Length-1);

                }

                else if (ch == '\n' || ch == '\r') {
                    print("User entered his name: " + Name5);


                }

                else {
                    Name5 = Name5+ch;
                }

                
            }
            
        }
            
        
    }

    public virtual void OnGUI()
    {

        // For example, 200 stored seconds show as "3: 20sec".
        int minutes=Time5/60;
        int seconds=Time5%60;
        string Timetext=minutes + ": " + seconds+"sec";
        GUI.Label(new Rect(Screen.width-Screen.width/1.3f,Screen.height/1.28f,Screen.width/2,Screen.height/3),guiText.text,style);
        GUI.Label(new Rect(Screen.width-Screen.width/2,Screen.height/1.28f,Screen.width/2,Screen.height/3),Timetext,style);

        if(GUI.Button(new Rect(Screen.width-Screen.width/4.5f,Screen.height/1.28f,Screen.width/2,Screen.height/3),Name5,style)){


        }


        // Applied after the labels and button, so only the highlight below is faded.
        GUI.color= new Color(1,1,1,alpha);




        if (newScore==SavedScore5)
            GUI.DrawTexture(new Rect(Screen.width/1000,Screen.height/1.3f,Screen.width,Screen.height/10),selectline);
            











    }






}
