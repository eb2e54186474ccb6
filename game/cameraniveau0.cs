/*
 * Runs the house level's trigger logic for this object. Start resets shared static flags, then
 * after nine seconds moves the object named "Reouven" to the startpoint3 tag and plays the first
 * clip. OnTriggerEnter and OnTriggerExit match the other collider's name to pick the active
 * varmaison camera pose and to set or clear interaction flags in scale and buttonouvre. Reaching
 * the end zone with the cartable renderer enabled leaves the house state and loads levelToLoad
 * after five seconds; otherwise it raises buttonouvre.finactive.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class cameraniveau0 : MonoBehaviour
{
	public GameObject cartable;
	public string levelToLoad;
	public Transform target;
	public Transform keli;
	[NonSerialized]
	public static bool armoireouvre = false;
	[NonSerialized]
	public static bool cartablecache = false;
	[NonSerialized]
	public static bool netilatyadaim = false;
	[NonSerialized]
	public static bool activeassi = false;
	[NonSerialized]
	public static bool reprisecontrole = false;
	[NonSerialized]
	public static bool Restartjoystick = false;
	public AudioClip[] sound;
	[NonSerialized]
	public static bool reset = false;
	
	/// <summary>
	/// Runs as a coroutine: the resets happen on the first frame, while the teleport and sound wait
	/// nine seconds, the same delay sound.Start uses.
	/// </summary>
	public virtual IEnumerator Start ()
	{
		varmaison.maison = true;
		cameraniveau0.Restartjoystick = false;
		// WaitForSeconds counts scaled time, so with a timeScale of 0 left over the nine-second
		// wait below would never end.
		Time.timeScale = 1;
		collision.memscore = false;
		Timer.LevelEndPending = false;
		cameraniveau0.netilatyadaim = false;
		cameraniveau0.reset = false;
		cameraniveau0.reprisecontrole = false;
		yield return new WaitForSeconds(9);
		cameraniveau0.reprisecontrole = false;
		// Find and FindWithTag return null when nothing matches, so the scene needs an object
		// named "Reouven" and one tagged startpoint3 or the lines below throw.
		GameObject Player  = GameObject.Find("Reouven");
		Transform startpoint3  = GameObject.FindWithTag("startpoint3").transform;
		Player.transform.position = startpoint3.position;
		audio.PlayOneShot(this.sound[0]);
		yield break;
	}
	
	/// <summary>
	/// Unity runs an IEnumerator OnTriggerEnter as a coroutine, which lets the end-zone branch wait
	/// before loading.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter (Collider other)
	{
		// Exactly one CameraNActive flag is left true per zone. varmaison.Update tests
		// Camera4 first, then 0, 1, 2, 3.
		if (other.gameObject.name == "ouvre-armoire")
		{
			varmaison.Camera4Active = true;
			varmaison.Camera0Active = false;
			varmaison.Camera1Active = false;
			varmaison.Camera2Active = false;
			varmaison.Camera3Active = false;
		}
		else
			if (other.gameObject.name == "changement-camera0")
			{
				varmaison.Camera0Active = true;
				varmaison.Camera1Active = false;
				varmaison.Camera2Active = false;
				varmaison.Camera3Active = false;
				varmaison.Camera4Active = false;
			}
			else
				if (other.gameObject.name == "changement-camera1")
				{
					varmaison.Camera1Active = true;
					varmaison.Camera0Active = false;
					varmaison.Camera2Active = false;
					varmaison.Camera3Active = false;
					varmaison.Camera4Active = false;
				}
				else
					if (other.gameObject.name == "changement-camera2")
					{
						varmaison.Camera2Active = true;
						varmaison.Camera3Active = false;
						varmaison.Camera1Active = false;
						varmaison.Camera0Active = false;
						varmaison.Camera4Active = false;
					}
					else
						if (other.gameObject.name == "changement-camera3")
						{
							varmaison.Camera3Active = true;
							varmaison.Camera2Active = false;
							varmaison.Camera1Active = false;
							varmaison.Camera0Active = false;
							varmaison.Camera4Active = false;
						}

		// Tested apart from the camera chain so the same collider both switches the camera and
		// sets these flags; OnTriggerExit clears the same three.
		if (other.gameObject.name == "ouvre-armoire")
		{
			cameraniveau0.armoireouvre = true;
			scale.appui = true;
			buttonouvre.tsitsit = true;
		}
		if (other.gameObject.name == "changement-camerafin")
    {
      // With Perso.choixcharacter above 0 the check uses the object tagged "cartable" found at
      // that moment; otherwise it uses the cartable assigned in the inspector.
      if (Perso.choixcharacter > 0)
      {
        Transform cartablesimhoo  = GameObject.FindWithTag("cartable").transform;
      	if (cartablesimhoo.renderer.enabled)
		{
			varmaison.maison = false;
			varmaison.Camera0Active = true;
			cameraniveau0.Restartjoystick = true;
			// Leaving the zone during this five-second wait does not stop the coroutine, so the
			// level still loads.
			yield return new WaitForSeconds(5);
			Application.LoadLevel(levelToLoad);
		}
      	else
			buttonouvre.finactive = true;
      }
      else
	      if (cartable.renderer.enabled)
		  {
				varmaison.maison = false;
				varmaison.Camera0Active = true;
				cameraniveau0.Restartjoystick = true;
				yield return new WaitForSeconds(5);
				Application.LoadLevel(levelToLoad);
		  }
	      else
				buttonouvre.finactive = true;
    }

		if (other.gameObject.name == "cartable02")
		{
			scale.appui = true;
			cameraniveau0.cartablecache = true;
		}
		if (other.gameObject.name == "tsedaka")
		{
			scale.appui = true;
			buttonouvre.tsedaka = true;
		}
		
		if (other.gameObject.name == "livre")
		{
			scale.appui = true;
			buttonouvre.livre = true;
		}
		else
			if (other.gameObject.name == "houmash")
			{
				scale.appui = true;
				buttonouvre.houmash = true;
			}

	}
	
	public virtual void OnTriggerExit (Collider other)
	{
		if (other.gameObject.name == "ouvre-armoire")
		{
			cameraniveau0.armoireouvre = false;
			scale.appui = false;
			buttonouvre.tsitsit = false;
		}
		if (other.gameObject.name == "changement-camerafin")
		{
			buttonouvre.finactive = false;
		}

		
		// The exit tests form one else-if chain, so one of these four names is handled per exit;
		// leaving houmash also clears cartablecache.
		if (other.gameObject.name == "tsedaka")
		{
			buttonouvre.activate = false;
			buttonouvre.tsedaka = false;
			scale.appui = false;
		}
		else
			if (other.gameObject.name == "livre")
			{
				buttonouvre.activate = false;
				buttonouvre.livre = false;
				scale.appui = false;
			}
			else
				if (other.gameObject.name == "cartable02")
				{
					scale.appui = false;
					cameraniveau0.cartablecache = false;
				}
				else
					if (other.gameObject.name == "houmash")
					{
						scale.appui = false;
						cameraniveau0.cartablecache = false;
						buttonouvre.houmash = false;
					}

	}

	public virtual void Main () {}
}
