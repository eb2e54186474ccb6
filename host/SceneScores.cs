using UnityEngine;

public static partial class Scenes
{
	/// <summary>The five-row high-score table with the final time, the course percentage, the online
	/// scores and the replay and quit buttons.</summary>
	static void ScoreTable()
	{
		// The five rows share their inspector fields under the same names.
		System.Type[] rows = { typeof(Score1), typeof(Score2), typeof(Score3), typeof(Score4), typeof(Score5) };
		for (int i = 0; i < rows.Length; i++)
		{
			Component row = Label("score-" + (i + 1)).gameObject.AddComponent(rows[i]);
			Inspect(row, "style", new GUIStyle());
			Inspect(row, "selectline", Tex("ligne-choisie"));
			Inspect(row, "iphone3", Font("iphone3"));
			Inspect(row, "iphone4", Font("iphone4"));
		}
		timerfin end = With<timerfin>(Label("temps-final").gameObject);
		end.style = new GUIStyle();
		With<scoretab2>(Label("ancien-score").gameObject);
		Pourcentagecourse course = With<Pourcentagecourse>(Label("pourcentage").gameObject);
		course.style = new GUIStyle();
		course.GalaxyTab = Font("galaxytab");
		HSController online = With<HSController>(Label("scores-en-ligne").gameObject);
		if (ScoresUrl != null)
		{
			online.addScoreUrl = ScoresUrl + "?webservice=true&addScore=true&";
			online.highscoreUrl = ScoresUrl + "?webservice=true&getScore=true&";
		}
		With<Restart>(Obj("rejouer")).levelToLoad = "Niveau1";
	}

	static void Inspect(Component component, string field, object value)
	{
		component.GetType().GetField(field).SetValue(component, value);
	}
}
