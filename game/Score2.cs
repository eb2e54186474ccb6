using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class Score2 : MonoBehaviour
{
	public int newScore;
	public int Time2;
	[NonSerialized]
	public static int HighScore2;
	[NonSerialized]
	public static System.String Name2;
	public GUIStyle style;
	public Texture2D selectline;
	public float alpha;
	public bool borneSup;
	public bool ouvert;
	public Font iphone3;
	public Font iphone4;
	
	/// <summary>
	/// The step is per frame, not time-scaled. Going from 0.1 to 0.9 takes 40 frames.
	/// </summary>
	public new virtual void ChangeColors ()
	{
		if (!this.borneSup)
		{
			this.alpha += (float)0.02;
			if (((double)(this.alpha - (float)0.9)) >= 0.0)
				this.borneSup = true;
		}
		else
		{
			this.alpha -= (float)0.02;
			if (((double)(this.alpha - (float)0.1)) <= 0.0)
				this.borneSup = !this.borneSup;
		}
	}
	
	public new virtual void Start ()
	{
		if (Screen.width < 1024 && Screen.height < 768) 
		  	style.font = iphone3;
		else
			style.font = iphone4;
		
		// Name2 is static, so the typed name is shared by all Score2 instances.
		Score2.HighScore2 = PlayerPrefs.GetInt("2HScore");
		Score2.Name2 = PlayerPrefs.GetString("2HScoreName");
		this.Time2 = PlayerPrefs.GetInt("2HScoreTime");
		this.newScore = PlayerPrefs.GetInt("0HScore");
		guiText.text = Score2.HighScore2.ToString();
	}
	
	public new virtual void Update ()
	{
		// Row two is active when the new score is the second record and above the third: score.AddScore
		// puts a tie under the older entry, so a score lands on the lowest row that holds it.
		if (Score2.HighScore2 == this.newScore && this.newScore > Score3.SavedScore3)
		{
			this.ChangeColors();
			// Saved before this frame's keystrokes, as in Score1.
			PlayerPrefs.SetString("2HScoreName", Score2.Name2);
			IEnumerator a_ = UnityRuntimeServices.GetEnumerator(Input.inputString);
			while (a_.MoveNext())
			{
				char c = (char)RuntimeServices.UnboxChar(a_.Current);
				if (c == '\b')
				{
					if (Score2.Name2.Length != 0)
						Score2.Name2 = Score2.Name2.Substring(0, Score2.Name2.Length - 1);
				}
				else
					if (c == '\r' || c == '\n')
						print(RuntimeServices.op_Addition("User entered his name: ", Score2.Name2));
					else
					{
						Score2.Name2 = RuntimeServices.op_Addition(Score2.Name2, c);
						UnityRuntimeServices.Update(a_, c);
					}
			}
		}
	}
	
	public new virtual void OnGUI ()
	{
		// Same format as Score1, e.g. 75 gives "1: 15sec".
		int a  = this.Time2 / 60;
		int b  = this.Time2 % 60;
		string Text_2  = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(a.ToString(), ": "), b.ToString()), "sec");
		
		// Reads entry 1, so at least two entries must have been parsed.
		if (HSController.buttonResWebsiteScore) {
			guiText.text = HSController.resUserWebsite[1].getScoreUser();
			Text_2 = HSController.resUserWebsite[1].getTimeUser();
			Score2.Name2 = HSController.resUserWebsite[1].getNameUser();
		}
		
		GUI.Label(new Rect(Screen.width - (Screen.width / 1.3f), (Screen.height / 2.9f), (float)(Screen.width / 2), (float)(Screen.height / 3)), guiText.text, this.style);
		GUI.Label(new Rect((Screen.width - (Screen.width / 2)), (Screen.height / 2.9f), (float)(Screen.width / 2), (float)(Screen.height / 3)), Text_2, this.style);
		
		if (GUI.Button(new Rect(Screen.width - (Screen.width / 4.5f), (Screen.height / 2.9f), (float)(Screen.width / 2), (float)(Screen.height / 3)), Name2, style))
		{
			
		}
		// Set before DrawTexture so the highlight bar fades with alpha.
		GUI.color = new Color((float)1, (float)1, (float)1, this.alpha);
		
		if (Score2.HighScore2 == this.newScore && this.newScore > Score3.SavedScore3)
			GUI.DrawTexture(new Rect((float)(Screen.width / 1000), (float)(Screen.height / 3), (float)(Screen.width), (float)(Screen.height / 10)), this.selectline);
	}
	
	public new virtual void Main () {}
}
