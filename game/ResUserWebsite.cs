/// <summary>
/// One entry of the online score list: name, score and time as the service sent them.
/// </summary>
public class ResUserWebsite {
	private string nameUser;
	private string scoreUser;
	private string timeUser;

	public ResUserWebsite (string name, string score, string time) {
		nameUser = name;
		scoreUser = score;
		timeUser = time;
	}

	public string getNameUser () { return nameUser; }
	public string getScoreUser () { return scoreUser; }
	public string getTimeUser () { return timeUser; }
}
