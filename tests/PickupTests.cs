/*
 * Checks outdoor pickups through Outdoors runs. Each touch of a named trigger is followed by a
 * short wait, then the test reads the timer, score, scroll count, camera flags or saved prefs.
 */
using UnityEngine;
using Xunit;

public class PickupTests
{
	[Fact]
	public void Clock_bag_book_and_five_books_add_their_bonus_and_the_trophy_shows_for_two_seconds()
	{
		// Timer.start is 120 here, as the 115 after the 5-second penalty in the quiz tests shows,
		// so the clock adds 10.
		Play play = Outdoors.Start().Run("wait 0.5", "touch horloge-0", "wait 0.1");
		Assert.Equal(130, Timer.start);
		// The bag adds 50, the book 100 and the five books 750, giving 50, 150 and 900.
		play.Run("touch simhoobag", "wait 0.1");
		Assert.Equal(50, score.newScore);
		play.Run("touch livre", "wait 0.1");
		Assert.Equal(150, score.newScore);
		play.Run("touch fivebook", "wait 0.1");
		Assert.Equal(900, score.newScore);
		Assert.NotNull(Play.Object("texte-trophee"));
		// The trophy text is gone after two seconds, and it brings no further points.
		play.Run("wait 2");
		Assert.Null(Play.Object("texte-trophee"));
		Assert.Equal(900, score.newScore);
	}

	[Fact]
	public void A_question_pauses_the_game_and_a_scroll_shows_its_hint()
	{
		// The scroll sets the count to 1. X at an open question shows the hint and spends the
		// scroll.
		Play play = Outdoors.Start().Run("wait 0.5", "touch parchemin", "wait 0.1");
		Assert.Equal(1, parchemin_animation.parchemin);
		play.Run("touch S1_question01", "wait 0.1");
		Assert.True(collision.questionrandom && Perso.pause);
		Assert.Equal(0, Time.timeScale);
		Assert.False(Play.Drawn("English hint " + collision.random));
		play.Run("key X", "wait 0.1");
		Assert.True(Play.Drawn("English hint " + collision.random));
		Assert.Equal(0, parchemin_animation.parchemin);
		Assert.Empty(Loop.Errors);
	}

	[Fact]
	public void The_bus_starts_the_bus_camera_and_a_camera_zone_turns_the_camera_to_its_preset()
	{
		Play play = Outdoors.Start().Run("wait 0.5");
		Assert.Null(Play.Object("question-bus"));
		play.Run("touch active-bus", "wait 0.1");
		// The bus sets both bus flags and creates question-bus. A camera zone then turns the yaw
		// and the camera to about 125 degrees within 2 s and clears tournebus.
		Assert.True(rotatecamera.tournebus && courbe.activebus);
		Assert.NotNull(Play.Object("question-bus"));
		play.Run("touch changement-camera1", "wait 2");
		Assert.InRange(Play.Find<rotatecamera>().yRotation, 124, 126.5f);
		Assert.InRange(Camera.main.transform.eulerAngles.y, 124, 126.5f);
		Assert.False(rotatecamera.tournebus);
	}

	[Fact]
	public void The_end_saves_the_time_turns_it_into_score_and_loads_the_scores()
	{
		Play play = Outdoors.Start().Run("wait 1", "touch fin");
		// Reaching the end at 1 s saves 119 seconds. By 8.5 s the score is 1190, 119 × 10, still
		// in Niveau1. Scores loads by 10 s, with 1190 in row 0.
		Assert.Equal(119, PlayerPrefs.GetInt("0HScoreTime"));
		Assert.True(collision.memscore);
		play.Run("wait 7.5");
		Assert.Equal("Niveau1", Application.loadedLevelName);
		Assert.Equal(1190, score.newScore);
		play.Run("wait 1.5");
		Assert.Contains("Level loaded: Scores", play.Text);
		Assert.Equal(1190, PlayerPrefs.GetInt("0HScore"));
	}
}
