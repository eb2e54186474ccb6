/*
 * Checks the quiz level's countdown: how it is shown, its colour change and alarm pace, the time
 * added or taken by pickups, wrong answers and the back key, and the scoring at the end that leads
 * to the Scores level.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TimerTests
{
	/// <summary>
	/// Counts alarm plays in the text after the last "-- " marker, that is, in the newest section
	/// of the log.
	/// </summary>
	static int Alarms(Play play) { return play.Text.Split("-- ").Last().Split("sound alarme: play alarme").Length - 1; }

	[Fact]
	public void The_countdown_shows_minutes_and_seconds_then_turns_red_with_a_faster_alarm_below_30_20_and_10()
	{
		Play play = QuizTests.Level().Run("wait 1", "show");
		// One second in, the display reads 1: 59, so the countdown starts at 120 seconds, and the
		// seconds are not zero-padded.
		Assert.Contains("text \"1: 59\" RGBA(0.000, 0.000, 0.000, 1.000)", play.Text);
		Assert.Equal(0, Alarms(play));
		// At 29 seconds the text turns red and the alarm repeats every 2 s, then every 1 s below
		// 20 and every 0.5 s below 10.
		play.Run("wait 90", "show");
		Assert.Contains("text \"0: 29\" RGBA(1.000, 0.000, 0.000, 1.000)", play.Text);
		Assert.Equal(2f, Timer.audioStepLength);
		play.Run("wait 10", "show");
		Assert.Equal((1f, 5), (Timer.audioStepLength, Alarms(play)));
		play.Run("wait 10", "show");
		Assert.Equal(0.5f, Timer.audioStepLength);
		play.Run("wait 5", "show");
		Assert.Equal(10, Alarms(play));
	}

	[Fact]
	public void A_clock_adds_10_seconds_and_running_out_loads_the_time_out_level_with_no_score()
	{
		Play play = QuizTests.Level();
		score.newScore = 300;
		play.Run("wait 1", "touch horloge-0", "wait 1", "show");
		// A clock adds 10 to the 118 seconds left, which gives 128, shown as "2: 8".
		Assert.Contains("text \"2: 8\"", play.Text);
		play.Run("wait 120");
		Assert.DoesNotContain("Level loaded: Scores", play.Text);
		play.Run("wait 9");
		Assert.Contains("Level loaded: Scores", play.Text);
		// Running out loads Scores but leaves the table empty even though newScore was 300.
		Assert.Equal(0, PlayerPrefs.GetInt("1HScore"));
	}

	[Fact]
	public void A_wrong_answer_and_the_back_button_cost_5_seconds_each_and_the_back_shows_the_minus_5_text_for_2_seconds()
	{
		// Time stands still behind the open question; pausing and resuming (Escape twice) lets it run on.
		Play play = QuizTests.Answer(QuizTests.Level().Run("wait 1", "touch S1_question01"), false).Run("key Escape", "key Escape", "wait 0.1");
		// A wrong answer takes 120 down to 115, and the back key (Return) takes it to 110 and
		// shows moins-5 for 2 s.
		Assert.Equal(115, Timer.start);
		Assert.Null(Play.Object("moins-5"));
		play.Run("key Return", "wait 0.1");
		Assert.Equal(110, Timer.start);
		Assert.NotNull(Play.Object("moins-5"));
		play.Run("wait 1.8");
		Assert.NotNull(Play.Object("moins-5"));
		play.Run("wait 0.2");
		Assert.Null(Play.Object("moins-5"));
	}

	[Fact]
	public void At_the_end_each_remaining_second_gives_10_and_each_scroll_500_then_the_scores_load()
	{
		Play play = QuizTests.Level().Run("wait 1", "touch parchemin", "wait 0.1", "touch fin", "wait 0.1");
		// The time left is read once the level ends; the count-up takes between 5 and 10 s, then
		// saves 10 per second plus 500 for the scroll and resets parchemin_animation.parchemin.
		int left = Timer.temporimanente;
		play.Run("wait 5");
		Assert.DoesNotContain("Level loaded: Scores", play.Text);
		play.Run("wait 5");
		Assert.Contains("Level loaded: Scores", play.Text);
		Assert.Equal(10 * left + 500, PlayerPrefs.GetInt("0HScore"));
		Assert.Equal(0, parchemin_animation.parchemin);
	}
}
