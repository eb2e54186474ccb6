/*
 * Shows the second high-score row in the same way, from the "2HScore" keys or from row 1 of
 * HSController's web list. Name2 and HighScore2 are static, and Score1 reads HighScore2 to decide
 * whether its own row is the active one. While this row is active it pulses a highlight and edits
 * Name2 from typed characters, saving it under "2HScoreName" every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Score2 : MonoBehaviour
{
	public int newScore;
	public int Time2;
	[NonSerialized]
	public static int HighScore2;
	[NonSerialized]
	public static string Name2;
	public GUIStyle style;
	public Texture2D selectline;
	public float alpha;
	public bool borneSup;
	public bool ouvert;
	public Font iphone3;
	public Font iphone4;
	
	public virtual void ChangeColors ()
	{
		if (!this.borneSup)
		{
			// Alpha steps by a fixed 0.02 per call rather than by frame time, so one sweep from
			// 0.1 to 0.9 takes 40 frames, about two-thirds of a second at 60 fps.
			this.alpha += 0.02f;
			if (this.alpha - 0.9f >= 0)
				this.borneSup = true;
		}
		else
		{
			this.alpha -= 0.02f;
			if (this.alpha - 0.1f <= 0)
				this.borneSup = !this.borneSup;
		}
	}
	
	public virtual void Start ()
	{
		if (Screen.width < 1024 && Screen.height < 768) 
		  	style.font = iphone3;
		else
			style.font = iphone4;
		
		// A missing key reads as 0 for the integers and as an empty string for the name.
		Score2.HighScore2 = PlayerPrefs.GetInt("2HScore");
		Score2.Name2 = PlayerPrefs.GetString("2HScoreName");
		this.Time2 = PlayerPrefs.GetInt("2HScoreTime");
		this.newScore = PlayerPrefs.GetInt("0HScore");
		guiText.text = Score2.HighScore2.ToString();
	}
	
	public virtual void Update ()
	{
		// Row two is active when the new score is the second record and above the third: score.AddScore
		// puts a tie under the older entry, so a score lands on the lowest row that holds it.
		if (Score2.HighScore2 == this.newScore && this.newScore > Score3.SavedScore3)
		{
			this.ChangeColors();
			PlayerPrefs.SetString("2HScoreName", Score2.Name2);
			foreach (char c in Input.inputString)
			{
				// Same editing rules as the first row: backspace trims unless empty, Enter or
				// Return logs, anything else is appended.
				if (c == '\b')
				{
					if (Score2.Name2.Length != 0)
						Score2.Name2 = Score2.Name2.Substring(0, Score2.Name2.Length - 1);
				}
				else
					if (c == '\r' || c == '\n')
						print("User entered his name: " + Score2.Name2);
					else
					{
						Score2.Name2 = Score2.Name2 + c;
					}
			}
		}
	}
	
	public virtual void OnGUI ()
	{
		int minutes  = this.Time2 / 60;
		int seconds  = this.Time2 % 60;
		string Timetext  = minutes + ": " + seconds + "sec";
		
		if (HSController.buttonResWebsiteScore) {
			// Row 1 is present whenever the flag is true, since the flag is set only once at least
			// two rows were parsed.
			guiText.text = HSController.resUserWebsite[1].getScoreUser();
			Timetext = HSController.resUserWebsite[1].getTimeUser();
			Score2.Name2 = HSController.resUserWebsite[1].getNameUser();
		}
		
		GUI.Label(new Rect(Screen.width - (Screen.width / 1.3f), (Screen.height / 2.9f), Screen.width / 2, Screen.height / 3), guiText.text, this.style);
		GUI.Label(new Rect((Screen.width - (Screen.width / 2)), (Screen.height / 2.9f), Screen.width / 2, Screen.height / 3), Timetext, this.style);
		
		if (GUI.Button(new Rect(Screen.width - (Screen.width / 4.5f), (Screen.height / 2.9f), Screen.width / 2, Screen.height / 3), Name2, style))
		{
			
		}
		// Set after the labels and button, so this alpha is meant for the highlight drawn below.
		GUI.color = new Color(1, 1, 1, this.alpha);
		
		if (Score2.HighScore2 == this.newScore && this.newScore > Score3.SavedScore3)
			GUI.DrawTexture(new Rect(Screen.width / 1000, Screen.height / 3, Screen.width, Screen.height / 10), this.selectline);
	}
	
	public virtual void Main () {}
}
