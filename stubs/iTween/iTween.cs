// Small replacement of the outside tween library (iTween), written from the game's calls only: ValueTo
// and ScaleTo with their Hashtable arguments. Each tween is an iTween component added to the target and
// driven by its own Update; elapsed time is counted from its first Update (that frame included).
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>The running ScaleTo tweens, to find the one a new ScaleTo on the same object meets.</summary>
	static readonly List<iTween> scaling = new List<iTween>();

	Hashtable args;
	bool isScale, ints, realTime, counting, done;
	float time, delay;
	double elapsed, lastReal;
	string loopType, onUpdate;
	GameObject updateTarget;
	Func<float, float> ease;
	Vector3 scaleFrom, scaleTo;
	bool scaleFromTaken;

	/// <summary>A Hashtable from key, value pairs.</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>Sends each value from "from" to "to" to onupdatetarget's "onupdate" method: an int when both ends are ints, else a float.</summary>
	public static void ValueTo(GameObject target, Hashtable args)
	{
		iTween tween = Launch(target, args);
		tween.ints = args["from"] is int && args["to"] is int;
		tween.onUpdate = args["onupdate"] as string;
		tween.updateTarget = args["onupdatetarget"] as GameObject ?? target;
	}

	/// <summary>Scales target from its localScale when the tween starts to "scale". A ScaleTo with the same arguments
	/// as the one running on the object is dropped; one with other arguments replaces it.</summary>
	public static void ScaleTo(GameObject target, Hashtable args)
	{
		scaling.RemoveAll(t => t == null || t.done);
		iTween running = scaling.Find(t => t.gameObject == target);
		if (running != null)
		{
			if (SameArguments(running.args, args)) return;
			running.EndTween();
		}
		iTween tween = Launch(target, args);
		tween.isScale = true;
		tween.scaleTo = args.ContainsKey("scale") ? (Vector3)args["scale"] : target.transform.localScale;
		scaling.Add(tween);
	}

	static iTween Launch(GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = new Hashtable(args);
		tween.time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1;
		tween.delay = args.ContainsKey("delay") ? Convert.ToSingle(args["delay"]) : 0;
		tween.loopType = args["looptype"] as string ?? "none";
		tween.realTime = args.ContainsKey("ignoretimescale") && Convert.ToBoolean(args["ignoretimescale"]);
		tween.ease = EaseFor(args["easetype"] as string);
		return tween;
	}

	static bool SameArguments(Hashtable a, Hashtable b)
	{
		if (a.Count != b.Count) return false;
		foreach (DictionaryEntry e in a)
			if (!b.ContainsKey(e.Key) || !Equals(e.Value, b[e.Key])) return false;
		return true;
	}

	static Func<float, float> EaseFor(string name)
	{
		switch (name)
		{
			case "easeOutQuad": return t => -t * (t - 2);
			case "easeOutBounce": return Bounce;
			default: return t => t;
		}
	}

	static float Bounce(float t)
	{
		const float n1 = 7.5625f, d1 = 2.75f;
		if (t < 1 / d1) return n1 * t * t;
		if (t < 2 / d1) return n1 * (t -= 1.5f / d1) * t + 0.75f;
		if (t < 2.5f / d1) return n1 * (t -= 2.25f / d1) * t + 0.9375f;
		return n1 * (t -= 2.625f / d1) * t + 0.984375f;
	}

	void EndTween()
	{
		done = true;
		Destroy(this);
	}

	void Update()
	{
		if (done) return;
		double now = Time.realtimeSinceStartup;
		if (!counting) lastReal = now - Loop.FrameTime;
		counting = true;
		elapsed += realTime ? now - lastReal : Time.deltaTime;
		lastReal = now;
		if (elapsed < delay) return;
		if (isScale && !scaleFromTaken)
		{
			scaleFrom = transform.localScale;
			scaleFromTaken = true;
		}
		double run = time > 0 ? (elapsed - delay) / time : 1;
		float t;
		if (loopType == "loop") t = (float)(run - Math.Floor(run + 1e-6));
		else if (loopType == "pingpong")
		{
			double phase = run % 2;
			t = (float)(phase <= 1 ? phase : 2 - phase);
		}
		else if (run >= 1 - 1e-5)
		{
			FinishTween();
			return;
		}
		else t = (float)run;
		t = Math.Max(0, t);
		ApplyTween(ease(t));
	}

	/// <summary>A one-shot tween ends exactly on its "to" value, then removes itself.</summary>
	void FinishTween()
	{
		if (isScale) transform.localScale = scaleTo;
		else if (onUpdate != null) updateTarget.SendMessage(onUpdate, ints ? (object)Convert.ToInt32(args["to"]) : Convert.ToSingle(args["to"]));
		EndTween();
	}

	void ApplyTween(float eased)
	{
		if (isScale)
		{
			transform.localScale = scaleFrom + (scaleTo - scaleFrom) * eased;
			return;
		}
		float from = Convert.ToSingle(args["from"]), to = Convert.ToSingle(args["to"]);
		float value = from + (to - from) * eased;
		if (onUpdate == null || updateTarget == null) return;
		if (ints) updateTarget.SendMessage(onUpdate, (int)Math.Round(value, MidpointRounding.AwayFromZero));
		else updateTarget.SendMessage(onUpdate, value);
	}
}
