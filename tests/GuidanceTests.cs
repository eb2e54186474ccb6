/*
 * Checks the guidance arrow, the progress slider and the saved percentage. It reuses
 * QuizTests.Level and Answer to answer the first question. It also checks that the question pickup
 * moves to its next position and that pickups turn only near the player.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GuidanceTests
{
	static void AimsAt(int target)
	{
		// Compares unit vectors: the arrow's forward must lie within 0.001 of the direction from
		// the arrow to the target at index TARGET.
		Transform arrow = Play.Object("fleche").transform;
		Vector3 to = (Play.Find<fleche>().target[target].position - arrow.position).normalized;
		Assert.True(Vector3.Distance(to, arrow.forward) < 0.001f, "arrow forward " + arrow.forward);
	}

	[Fact]
	public void The_arrow_aims_at_the_destination_and_the_slider_and_score_screen_show_the_progress()
	{
		Play play = QuizTests.Level().Run("wait 0.1");
		AimsAt(0);
		QuizTests.Answer(play.Run("touch active-bus", "touch S1_question01"), true).Run("wait 0.1", "show");
		AimsAt(2);
		// Takes the last slider line printed, so the value after the answer is the one checked.
		// That value is 0.16, matching the pourcentage of 16 saved and the 16 drawn on the Scores
		// page.
		Assert.EndsWith("value 0.16", play.Text.Split('\n').Last(l => l.StartsWith("sprite UISlider \"barre_parcours.png\"")).Trim());
		Assert.Equal(16, PlayerPrefs.GetInt("pourcentage"));
		play.Start("Scores").Run("wait 0.1");
		Assert.True(Play.Drawn("16"));
	}

	[Fact]
	public void The_question_pickup_moves_on_after_a_right_answer_and_pickups_spin_only_near_the_player()
	{
		Play play = QuizTests.Level();
		Transform question = Play.Object("S1_question01").transform, clock = Play.Object("horloge-0").transform, farClock = Play.Object("horloge-1").transform;
		play.Run("wait 1");
		// One second in, before any answer, neither the question nor the near clock has turned.
		Assert.Equal((Quaternion.identity, Quaternion.identity), (question.rotation, clock.rotation));
		QuizTests.Answer(play.Run("touch S1_question01"), true).Run("wait 0.1");
		Assert.Equal(Play.Find<distancequestion>().PosQuestion[1], question.position);
		Quaternion turned = question.rotation;
		// Two seconds of walking leave the moved pickup unturned. After 25 more seconds it and the
		// near clock have turned, while horloge-1 is still unturned.
		play.Run("axis Vertical 1", "wait 2");
		Assert.Equal(turned, question.rotation);
		play.Run("wait 25");
		Assert.NotEqual(turned, question.rotation);
		Assert.NotEqual(Quaternion.identity, clock.rotation);
		Assert.Equal(Quaternion.identity, farClock.rotation);
	}
}
