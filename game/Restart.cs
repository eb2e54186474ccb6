/*
 * Creates a replay button and a quit button when the scene starts; releasing replay loads the
 * scene named by levelToLoad, releasing quit loads the scene "Menu".
 */
using System;
using UnityEngine;

[Serializable]
public class Restart : MonoBehaviour
{
	/// <summary>
	/// Scene name set on the component and loaded by the replay button.
	/// </summary>
	public string levelToLoad;

  public virtual void Start()
  { 
		// replay reloads levelToLoad and quit loads the scene "Menu". Positions are fractions of
		// the screen from the top left.
		UIContinuousButton replay = UIContinuousButton.create("replay.png", "replay_anime.png", 0, 0);
		replay.onTouchUpInside += onTouchUpInsideReplayButton;

		UIContinuousButton quit = UIContinuousButton.create("quit.png", "quit_anime.png", 0, 0);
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

	/// <summary>
	/// The sender is ignored, so any button wired to this handler reloads the same scene.
	/// </summary>
	public virtual void onTouchUpInsideReplayButton(object sender)
	{
		Application.LoadLevel (levelToLoad);
	}

	public virtual void onTouchUpInsideQuitButton(object sender)
	{
		Application.LoadLevel ("Menu");
	}
	
	public virtual void Main () {}
}
