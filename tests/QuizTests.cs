/*
 * Checks the question popup in Niveau1. Level resets the quiz, countdown and guidance statics and
 * starts the scene. Answer presses the key of a right or wrong answer, read from
 * reponses.AnswerTable at collision.random. CategoryStarts maps the question index drawn back to
 * its category title. Tests check the score, the destinations, the door animation, the
 * wrong-answer penalty, the scroll hint and the MD5 helper.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class QuizTests
{
	/// <summary>Niveau1 with the statics the quiz, countdown and guidance read set as a new game leaves them.</summary>
	internal static Play Level(int langue = 0)
	{
		Play play = new Play();
		varmaison.maison = collision.memscore = Perso.pause = CameraRelativeControl.pause = Timer.tombe = Timer.moin = random.test = false;
		reponses.destination1 = reponses.destination2 = reponses.destination3 = reponses.destination4 = reponses.destination5 = reponses.destination6
			= reponses.destination7 = reponses.destination8 = reponses.destination9 = reponses.destination10 = reponses.destination11 = reponses.destinationstade = false;
		collision.question2 = collision.question3 = collision.question4 = collision.question5 = collision.question6
			= collision.question7 = collision.question8 = collision.question9 = collision.question10 = 0;
		MainMenu.newlangue = langue;
		score.newScore = 0;
		score.newName = "Ana";
		return play.Start("Niveau1");
	}

	/// <summary>Presses the key (Y, B, A for 1, 2, 3) of the right answer to the open question, or of a wrong one.</summary>
	internal static Play Answer(Play play, bool right)
	{
		// Answers run from 1 to 3. For a right answer 1 is subtracted to index Y, B, A. For a
		// wrong one the value is kept, so % 3 picks the next key round. Answer 3 gives A when
		// right, and Y when wrong, since 3 % 3 = 0.
		return play.Run("key " + new[] { "Y", "B", "A" }[((int)reponses.AnswerTable[collision.random] - (right ? 1 : 0)) % 3]);
	}

	// Where the question indices of each category title start in random.cs (title 27 holds 181..185).
	static readonly int[] CategoryStarts = { 0, 13, 25, 37, 49, 62, 73, 85, 97, 109, 121, 146, 171, 186, 196, 206, 216, 234, 332, 342, 352, 382, 402, 412, 443, 453, 463, 181, 473, 478 };

	[Fact]
	public void The_question_and_its_category_show_in_the_saved_language()
	{
		foreach (var (langue, question, category) in new[] { (0, "English question ", "Category "), (1, "שאלה ", "קטגוריה "), (2, "Question ", "Category ") })
		{
			Level(langue).Run("wait 1", "touch S1_question01", "wait 0.1");
			// The title is the one with the largest start not above random. Sorting by start
			// rather than by index matters, because title 27 starts at 181, between the starts of
			// titles 12 and 13.
			int title = Enumerable.Range(0, 30).Where(i => CategoryStarts[i] <= collision.random).OrderBy(i => CategoryStarts[i]).Last();
			Assert.True(Play.Drawn(question + collision.random), question);
			Assert.True(Play.Drawn(category + title), category);
			Assert.Empty(Loop.Errors);
		}
	}

	[Fact]
	public void A_right_answer_adds_100_moves_the_destination_on_and_opens_the_door()
	{
		reponses.destination1 = true;
		Play play = Level().Run("wait 1", "touch S1_question01", "wait 0.1");
		// The 100 points, the next destination and question index 1 come at once. The door
		// animation is not printed 0.5 s after the key but is by 1.1 s.
		Answer(play, true).Run("wait 0.5", "show");
		Assert.Equal(100, score.newScore);
		Assert.Equal((false, true), (reponses.destination1, reponses.destination2));
		Assert.Equal(1, distancequestion.QuestionIndex);
		Assert.False(collision.questionrandom);
		Assert.False(Play.Drawn("fond-questions"));
		Assert.DoesNotContain("animation objet-question-1: ouvre", play.Text);
		play.Run("wait 0.6", "show");
		Assert.Contains("animation objet-question-1: ouvre", play.Text);
	}

	[Fact]
	public void A_wrong_answer_costs_5_seconds_and_resets_the_questions_and_back_closes_the_question()
	{
		// A wrong answer sets every question flag to 2, keeps the popup open, takes 5 s off
		// Timer.start (120 to 115) and adds no points. Return then closes it.
		Play play = Answer(Level().Run("wait 1", "touch S1_question01", "wait 0.1"), false).Run("wait 0.1");
		Assert.All(new[] { collision.question1, collision.question2, collision.question3, collision.question4, collision.question5,
			collision.question6, collision.question7, collision.question8, collision.question9, collision.question10 }, q => Assert.Equal(2, q));
		Assert.True(Play.Drawn("fond-questions"));
		play.Run("key Return", "wait 0.1");
		Assert.False(Play.Drawn("fond-questions"));
		Assert.Equal(115, Timer.start);
		Assert.Equal(0, score.newScore);
	}

	[Fact]
	public void The_scroll_button_shows_the_hint_only_while_scrolls_remain_and_uses_one()
	{
		// With no scroll collected, X shows nothing. After picking up parchemin and reopening the
		// question, X shows the hint, and the count falls from 1 to 0.
		Play play = Level().Run("wait 1", "touch S1_question01", "wait 0.1", "key X", "wait 0.1");
		Assert.False(Play.Drawn("English hint " + collision.random));
		play.Run("key Return", "touch parchemin", "wait 0.1", "touch S1_question01", "wait 0.1");
		Assert.Equal(1, parchemin_animation.parchemin);
		play.Run("key X", "wait 0.1");
		Assert.True(Play.Drawn("English hint " + collision.random));
		Assert.Equal(0, parchemin_animation.parchemin);
	}

	[Fact]
	public void The_score_hash_is_the_lower_case_hex_md5()
	{
		// This is the standard MD5 digest of abc, which the helper must return as 32 lower-case
		// hex digits.
		Assert.Equal("900150983cd24fb0d6963f7d28e17f72", md5functions.Md5Sum("abc"));
	}
}
