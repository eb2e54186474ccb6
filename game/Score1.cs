/*
 * Shows the first high-score row: score, time as minutes and seconds, and name. These come from
 * PlayerPrefs, or from row 0 of HSController's web list while that list is shown. When the latest
 * score (key "0HScore") is at least the first record and above Score2's record, the row pulses a
 * highlight line. It also takes typed characters as the player's name and saves it under
 * "1HScoreName". score.AddScore is called in Awake and again in every frame that the row is
 * active.
 */
using System;
using UnityEngine;

[Serializable]
public class Score1 : MonoBehaviour
{
	public int newScore;
	public int Time1;
	[NonSerialized]
	public static int HighScore;
	public string Name1;
	public string Timetext;
	public GUIStyle style;
	public bool test;
	public Texture2D selectline;
	public float alpha;
	public bool borneSup;
	public bool arret;
	public bool ouvert;
	public Type min;
	public Type second;
	public Font iphone3;
	public Font iphone4;
	
	public Score1 ()
	{
		// Both fields hold the System.Type of int, not numeric values.
		this.min = new int().GetType();
		this.second = new int().GetType();
	}
	
	public virtual void ChangeColors ()
	{
		if (!this.borneSup)
		{
			// Alpha moves at 0.7 per second between the 0.1 and 0.9 bounds, so one sweep of 0.8
			// takes about 1.14 seconds whatever the frame rate.
			this.alpha += 0.7f * Time.deltaTime;
			if (this.alpha - 0.9f >= 0)
				this.borneSup = true;
		}
		else
		{
			this.alpha -= 0.7f * Time.deltaTime;
			if (this.alpha - 0.1f <= 0)
				this.borneSup = !this.borneSup;
		}
	}
	
	public virtual void Awake ()
	{
		score.AddScore(score.newName, score.newScore, score.newTime);
	}
	
	public virtual void Start ()
	{
		Score1.HighScore = PlayerPrefs.GetInt("1HScore");
		this.Name1 = PlayerPrefs.GetString("1HScoreName");
		this.Time1 = PlayerPrefs.GetInt("1HScoreTime");
		this.newScore = PlayerPrefs.GetInt("0HScore");
		guiText.text = Score1.HighScore.ToString();
		
		// Both dimensions must be below the limit for the small font, as in the other rows.
		if (Screen.width < 1024 && Screen.height < 768) 
			style.font = iphone3;
		else
			style.font = iphone4;
	}
	
	public virtual void Update ()
	{
		if (Score1.HighScore <= this.newScore && newScore > Score2.HighScore2)
		{
			this.ChangeColors();
			score.AddScore(score.newName, score.newScore, score.newTime);
			// The name is saved before this frame's keys are applied, so the stored value lags the
			// typed text by one frame.
			PlayerPrefs.SetString("1HScoreName", this.Name1);
			foreach (char c in Input.inputString)
			{
				// Backspace drops the last character and does nothing on an empty name; Enter or
				// Return only logs; every other character is appended.
				if (c == '\b')
				{
					if (this.Name1.Length != 0)
						this.Name1 = this.Name1.Substring(0, this.Name1.Length - 1);
				}
				else
					if (c == '\r' || c == '\n')
						print("User entered his name: " + this.Name1);
					else
					{
						this.Name1 = this.Name1 + c;
					}
			}
		}
	}
	
	public virtual void OnGUI ()
	{
		// Integer division and remainder: 125 seconds gives 2 and 5, shown as "2: 5sec".
		int minutes  = this.Time1 / 60;
		int seconds  = this.Time1 % 60;
		this.Timetext = minutes + ": " + seconds + "sec";
		
		if (HSController.buttonResWebsiteScore) {
			// Index 0 exists whenever this flag is true, because HSController sets it only after
			// parsing at least two rows.
			guiText.text = HSController.resUserWebsite[0].getScoreUser();
			this.Timetext = HSController.resUserWebsite[0].getTimeUser();
			this.Name1 = HSController.resUserWebsite[0].getNameUser();
		}
		
		GUI.Label(new Rect(Screen.width - (Screen.width / 1.3f), (Screen.height / 5.2f), Screen.width / 2, Screen.height / 3), guiText.text, this.style);
		GUI.Label(new Rect((Screen.width - (Screen.width / 2)), (Screen.height / 5.2f), Screen.width / 2, Screen.height / 3), this.Timetext, this.style);
		if (GUI.Button(new Rect(Screen.width - (Screen.width / 4.5f), (Screen.height / 5.2f), Screen.width / 2, Screen.height / 3), Name1, style))
		{
			
		}
		
		// Set after the labels and button so the pulsing alpha applies to the highlight texture
		// drawn below.
		GUI.color = new Color(1, 1, 1, this.alpha);
		if (Score1.HighScore <= this.newScore && newScore > Score2.HighScore2)
		{
			// Screen.width / 1000 is integer division, so x is 0 on screens narrower than 1000
			// pixels.
			GUI.DrawTexture(new Rect(Screen.width / 1000, (float)(Screen.height / 5.5), Screen.width, Screen.height / 10), this.selectline);
		
			if (!this.ouvert)
			{
				Debug.Log(Score1.HighScore);
				this.ouvert = true;
			}
		}
	}

	public virtual void Main () {}
}
