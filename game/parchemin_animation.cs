using UnityEngine;

/// <summary>
/// Scroll count: a pickup raises ajoutparchemin, the quiz's scroll button raises moinparchemin; each
/// request changes the count by one and is cleared. i and suprtableau record the question reached.
/// </summary>
public class parchemin_animation : MonoBehaviour {
	static public int parchemin;
	static public bool ajoutparchemin;
	static public bool moinparchemin;
	static public int i;
	static public bool suprtableau;

	public void Start () {
		// Statics outlive a level load, so a new run starts with no scroll.
		parchemin = 0;
		i = 0;
		ajoutparchemin = false;
		moinparchemin = false;
	}

	// Update runs while the quiz holds the time scale at 0, so the scroll button's scroll is taken at once.
	public void Update () {
		if (ajoutparchemin) {
			parchemin++;
			ajoutparchemin = false;
		}
		if (moinparchemin) {
			parchemin--;
			moinparchemin = false;
		}
	}
}
