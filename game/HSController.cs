/*
 * Talks to a remote score service and hands the fetched rows to the score display rows. postScore
 * signs a name and score with an MD5 of their combination plus a local key, then sends them with
 * the time as a GET query. The OnGUI button starts getScores, which parses the reply into the
 * shared static list. When at least two rows arrive, it sets the static flag that makes Score1 and
 * Score2 show web rows instead of local records. Pressing the button again clears that flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class HSController : MonoBehaviour
{
	string secretKey = "YOUR_SECRET_KEY";
	public string addScoreUrl = "http://www.scores.example?webservice=true&addScore=true&";
  	public string highscoreUrl = "http://www.scores.example?webservice=true&getScore=true&";
	
	public int score = 1203;
	public string aName = "Dana";
	public int time = 20;
	public int guiDepth = 3;
	public GUIText[] tabGuiText;
	[NonSerialized]
	public static List<ResUserWebsite> resUserWebsite = new List<ResUserWebsite>();
	
	public string buttonLabelScore = "Score Site";

	[NonSerialized]
	public static bool buttonResWebsiteScore = false;
	
	
	public virtual void Start ()
	{ }
	
	
	public virtual IEnumerator postScore (object name, object score)
	{
		// The Boo runtime's dynamic addition combines name, then score, then the key in that
		// order, and the result is coerced to a string before hashing.
		object hashSource = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", name, score), this.secretKey);
		if (!(hashSource is string))
			hashSource = RuntimeServices.Coerce(hashSource, typeof(string));
		string hash  = md5functions.Md5Sum((string)hashSource);
		object nameText = name;
		if (!(nameText is string))
			nameText = RuntimeServices.Coerce(nameText, typeof(string));
		// Only the name is URL-escaped; score, time and hash are appended as they are, and time
		// comes from this component's field rather than a parameter.
		string highscore_url = this.addScoreUrl + "aname=" + WWW.EscapeURL((string)nameText) + "&score=" + score + "&time=" + this.time + "&hash=" + hash;
		Debug.Log(hash);
		WWW hs_post  = new WWW(highscore_url);
		// Yielding the WWW suspends the coroutine until the request finishes, so the error check
		// below sees the final result.
		yield return hs_post;
		if (!string.IsNullOrEmpty(hs_post.error))
			print("There was an error posting the high score: " + hs_post.error);
		else
			print(hs_post.text);
	}
	
	public virtual IEnumerator getScores ()
	{
		this.gameObject.guiText.text = "Loading Scores";
		WWW hs_get  = new WWW(this.highscoreUrl);
		yield return hs_get;
		if (!string.IsNullOrEmpty(hs_get.error))
			print("There was an error getting the high score: " + hs_get.error);
		else
		{
			// The reply holds one row per line with ';'-separated fields. The loop stops before
			// the last piece, so text after the final newline is never parsed, and each parsed
			// line needs at least three fields or the indexing throws.
			string[] aData = hs_get.text.Split(new char[]{'\n'});
			// Cleared only after a successful reply, so a failed request leaves the previous rows
			// in place.
			resUserWebsite.Clear();
			for (int i = 0; i < aData.Length - 1; i++)
			{
				string[] words = aData[i].Split(new char[]{';'});
				resUserWebsite.Add(new ResUserWebsite(
				                                         words[0],
				                                         words[1],
				                                         words[2]
				                                     )); 
			} 
			      
			// With fewer than two rows the flag is not set, which keeps Score1 and Score2 from
			// reading indexes 0 and 1 of a short list.
			if (resUserWebsite.Count < 2)
				yield break;
			HSController.buttonResWebsiteScore = true;
			print(resUserWebsite[0].getScoreUser());
			print(resUserWebsite[0].getTimeUser());
			print(resUserWebsite[0].getNameUser());
		}
	}
	
	public virtual void OnGUI ()
	{
		GUI.depth = this.guiDepth;
		if (HSController.buttonResWebsiteScore)
			this.buttonLabelScore = "Back";
		else
			this.buttonLabelScore = "Score Site";
		
		// Bottom-right button: on a 1000x600 screen the rect is (870, 522, 100, 60), leaving 30
		// pixels to the right edge and 18 below.
		if (GUI.Button(new Rect(Screen.width - Screen.width * 0.13f, Screen.height - Screen.height * 0.13f, Screen.width * 0.1f, Screen.height * 0.1f), buttonLabelScore))
		{
			Debug.Log("Clicked the button with text");
			// A click while web rows are hidden starts a fetch, and the label turns to Back only
			// once that fetch succeeds with two or more rows; a click while they show just hides
			// them.
			if (!HSController.buttonResWebsiteScore) {
				StartCoroutine(getScores());
			}
			else
				HSController.buttonResWebsiteScore = false;
		}
	}
	
	public virtual void Main () {}
}
