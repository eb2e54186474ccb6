using System.Linq;
using UnityEngine;
using Xunit;

public class ScoreTableTests
{
	[Fact]
	public void A_new_score_lands_in_order_in_the_five_slots()
	{
		Play play = new Play();
		PlayerPrefs.SetInt("1HScore", 500);
		PlayerPrefs.SetInt("2HScore", 300);
		PlayerPrefs.SetInt("3HScore", 100);
		score.newScore = 400;
		score.newName = "Ana";
		play.Start("Scores").Run("wait 0.1");
		Assert.Equal(new[] { 500, 400, 300, 100, 0 }, new[] { 1, 2, 3, 4, 5 }.Select(i => PlayerPrefs.GetInt(i + "HScore")));
		Assert.Equal("Ana", PlayerPrefs.GetString("2HScoreName"));
	}
}
