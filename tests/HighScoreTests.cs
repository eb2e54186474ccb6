/*
 * Checks the Scores scene. Row writes a table row into PlayerPrefs under keys prefixed by its row
 * number. Played stores the score just played as row 0 and sets the statics the scene reads. The
 * scene is then started and names are typed. Tests check the rows and times drawn, the blinking
 * highlight's position, the row the typed name is saved on, and that the name survives a fresh
 * Play reading the same prefs file.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class HighScoreTests
{
	/// <summary>
	/// Row 0 holds the new score, and the table starts at row 1. Time is in seconds and is shown as
	/// minutes and seconds, 135 as 2: 15sec.
	/// </summary>
	static void Row(int row, int points, int time, string name)
	{
		PlayerPrefs.SetInt(row + "HScore", points);
		PlayerPrefs.SetInt(row + "HScoreTime", time);
		PlayerPrefs.SetString(row + "HScoreName", name);
	}

	/// <summary>The score just played, as the level leaves it for the table.</summary>
	static Play Played(int points)
	{
		Play play = new Play();
		// One assignment puts the points both in row 0 of the prefs and in score.newScore.
		PlayerPrefs.SetInt("0HScore", score.newScore = points);
		score.newName = "";
		score.newTime = 42;
		collision.memscore = HSController.buttonResWebsiteScore = false;
		return play;
	}

	/// <summary>
	/// Single fails the test unless exactly one highlight is drawn.
	/// </summary>
	static GUIDraw Highlight() { return GUI.drawn.Single(d => d.content == "ligne-choisie"); }

	[Fact]
	public void A_new_best_score_blinks_on_row_one_and_takes_the_typed_name()
	{
		Play play = Played(1000);
		Row(1, 900, 135, "Zed");
		Row(2, 500, 75, "Yan");
		collision.memscore = true;
		// temporimanente of 135 comes out as 2: 15, both in temps-final and in the text drawn.
		Timer.temporimanente = 135;
		play.Start("Scores").Run("wait 0.1");
		foreach (string shown in new[] { "1000", "0: 42sec", "900", "2: 15sec", "Zed", "500", "1: 15sec", "Yan" })
			Assert.True(Play.Drawn(shown), shown);
		Assert.Equal("2: 15", Play.Object("temps-final").guiText.text);
		Assert.True(Play.Drawn("2: 15"));
		float alpha = Highlight().alpha;
		// 768 / 5.5 ≈ 139.6 is row one's y on the 768-high screen. The theory uses 768 / 2.1 ≈
		// 365.7 and 768 / 1.6 = 480 for rows three and four.
		Assert.Equal(768 / 5.5f, Highlight().rect.y, 1);
		// After Bob and a backspace the row's saved name still reads Bob. Only Return stores Bo
		// and logs it.
		play.Run("type Bob", "type \\b");
		Assert.Equal("Bob", PlayerPrefs.GetString("1HScoreName"));
		play.Run("type \\n");
		Assert.Contains("User entered his name: Bo", play.Text);
		Assert.Equal("Bo", PlayerPrefs.GetString("1HScoreName"));
		Assert.True(Play.Drawn("Bo"));
		// The highlight's alpha changes over time, which is the blink.
		Assert.NotEqual(alpha, Highlight().alpha);
		Assert.Empty(Loop.Errors);
	}

	[Theory]
	[InlineData(100, 2.1f, 3)] // under the new score: the new one takes row three
	[InlineData(300, 1.6f, 4)] // a tie: the new one goes under the older entry, on row four
	public void A_score_landing_on_row_three_or_under_a_tie_there_blinks_there_and_takes_the_typed_name(int third, float y, int row)
	{
		Play play = Played(300);
		Row(1, 900, 0, "Zed");
		Row(2, 500, 0, "Yan");
		Row(3, third, 61, "Xi");
		play.Start("Scores").Run("wait 0.1");
		Assert.True(Play.Drawn("1: 1sec") && Play.Drawn("Xi"));
		float alpha = Highlight().alpha;
		Assert.Equal(768 / y, Highlight().rect.y, 1);
		// \b is a backspace, so Al, backspace, na gives Ana.
		play.Run("type Al\\bna", "type \\n");
		Assert.Contains("User entered his name: Ana", play.Text);
		Assert.Equal("Ana", PlayerPrefs.GetString(row + "HScoreName"));
		// Xi ends up on whichever of rows three and four the new score did not take.
		Assert.Equal("Xi", PlayerPrefs.GetString((row == 3 ? 4 : 3) + "HScoreName"));
		Assert.NotEqual(alpha, Highlight().alpha);
	}

	[Fact]
	public void A_name_typed_on_the_table_is_on_row_one_in_the_next_run_of_the_program()
	{
		string folder = Directory.CreateTempSubdirectory().FullName, file = Path.Combine(folder, "Game.prefs.json");
		Outdoors.Start(prefsFile: file).Run("touch livre", "wait 1", "touch fin", "wait 10", "type Bob", "type \\n");
		// The second Play shares only the prefs file with the first, so the 1190 and Bob it draws
		// come from the saved preferences.
		new Play(prefsFile: file).Start("Scores").Run("wait 0.1");
		Directory.Delete(folder, true);
		Assert.True(Play.Drawn("1190") && Play.Drawn("Bob"));
	}

	[Fact]
	public void Replay_reloads_the_level_with_its_time_score_sprite_and_quit_opens_the_menu()
	{
		Play play = new Play().Start("Scores").Run("wait 0.1");
		// Tap clicks the centre of the replay sprite, so that sprite must be visible on the Scores
		// page.
		PauseTests.Tap(play, "replay.png");
		Assert.Equal("Niveau1", Application.loadedLevelName);
		play.Run("wait 0.1");
		Assert.Contains("sprite UISprite \"time-score.png\"", PauseTests.Show(play));
		play.Start("Scores").Run("wait 0.1");
		PauseTests.Tap(play, "quit.png");
		Assert.Equal("Menu", Application.loadedLevelName);
	}
}
