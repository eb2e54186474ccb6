using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class Restart : MonoBehaviour
{
	public System.String levelToLoad;

  public new virtual void Start()
  { 
		// replay reloads levelToLoad and quit loads the scene "Menu". Positions are fractions of
		// the screen from the top left.
		UIContinuousButton replay = UIContinuousButton.create("replay.png", "replay_anime.png", 0, 0);
		replay.onTouchUpInside += onTouchUpInsideOptionsButton;

		UIContinuousButton quit = (UIContinuousButton.create("quit.png", "quit_anime.png", 0, 0));
		quit.onTouchUpInside += onTouchUpInsideQuitButton;

		if (Screen.width >= 1024) 
		{
			replay.positionFromTopLeft(0.55f, 0.4f);
			quit.positionFromTopLeft(0.7f, 0.4f);	
		}
		else 
		{
			replay.positionFromTopLeft(0.55f, 0.4f);
			quit.positionFromTopLeft(0.7f, 0.4f);	
		}
	}

	public new virtual void onTouchUpInsideOptionsButton(System.Object UIButton)
	{
		Application.LoadLevel (levelToLoad);
	}

	public new virtual void onTouchUpInsideQuitButton(System.Object UIButton)
	{
		Application.LoadLevel ("Menu");
	}
	
	public new virtual void Main () {}
}
