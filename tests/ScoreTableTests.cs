/*
 * Checks how the Scores level merges the pending score.newScore and score.newName into five ranked
 * PlayerPrefs slots ("1HScore" to "5HScore", with names under "HScoreName"), and that a level run
 * records its total in "0HScore". Each test sets the prefs and static fields first, then lets the
 * level run a moment before reading the table back.
 */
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
		// 400 goes between 500 and 300, which pushes 300 and 100 down one place each; slot 5 reads
		// 0 because GetInt returns its default for a key never set.
		Assert.Equal(new[] { 500, 400, 300, 100, 0 }, new[] { 1, 2, 3, 4, 5 }.Select(i => PlayerPrefs.GetInt(i + "HScore")));
		Assert.Equal("Ana", PlayerPrefs.GetString("2HScoreName"));
	}

	[Fact]
	public void The_running_score_shows_a_bonus_once_and_the_total_is_saved_at_the_end()
	{
		// Touching livre puts 100 into score.newScore and onto the running display before the
		// level ends; touching fin then saves it.
		Play play = QuizTests.Level().Run("wait 1", "touch livre", "wait 1", "show");
		Assert.Equal(100, score.newScore);
		Assert.Contains("text \"100\" RGBA", play.Text);
		play.Run("touch fin", "wait 0.5");
		Assert.Equal(100, PlayerPrefs.GetInt("0HScore"));
	}

	[Fact]
	public void In_a_full_table_a_tie_goes_under_the_older_entry_and_the_lowest_drops_out()
	{
		Play play = new Play();
		for (int i = 1; i <= 5; i++)
		{
			PlayerPrefs.SetInt(i + "HScore", 600 - 100 * i);
			PlayerPrefs.SetString(i + "HScoreName", "Old" + i);
		}
		score.newScore = 300;
		score.newName = "Ana";
		play.Start("Scores").Run("wait 0.1");
		// The table starts as 500, 400, 300, 200, 100, so the new 300 ties slot 3 and goes below
		// it into slot 4, while 200 moves to slot 5 and 100 is dropped.
		Assert.Equal(new[] { 500, 400, 300, 300, 200 }, new[] { 1, 2, 3, 4, 5 }.Select(i => PlayerPrefs.GetInt(i + "HScore")));
		Assert.Equal(new[] { "Old3", "Ana", "Old4" }, new[] { 3, 4, 5 }.Select(i => PlayerPrefs.GetString(i + "HScoreName")));
	}
}
