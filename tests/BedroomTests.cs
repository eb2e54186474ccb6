/*
 * Runs the bedroom scene through a Play run. Each test resets the statics the scene reads, starts
 * Chambre, then feeds timed waits, keys and trigger touches. It checks the child's animation, the
 * score, the fixed camera pose, the hints drawn and the level loads printed. Bedroom has to run
 * before any command, because statics outlive a scene load. Pose and Camera read live state after
 * each Run.
 */
using UnityEngine;
using Xunit;

public class BedroomTests
{
	/// <summary>
	/// langue picks the hint language: 0 gives the -en- textures, 1 the Hebrew ones and 2 the
	/// French ones, as the language test checks. Every static here is set before Start, so the
	/// scene reads these values when it starts.
	/// </summary>
	static Play Bedroom(int langue = 0)
	{
		Play play = new Play();
		MainMenu.newlangue = langue;
		Perso.choixcharacter = 0;
		Perso.assigui = Perso.assireouven = false;
		cameraniveau0.armoireouvre = cameraniveau0.cartablecache = false;
		buttonouvre.debutchambre = true;
		return play.Start("Chambre");
	}

	static string Pose() { return Play.Find<Perso>().Reouven.animation.playing; }

	static Vector3 Camera() { return UnityEngine.Camera.main.transform.position; }

	[Fact]
	public void The_child_sleeps_8_s_sits_up_and_the_hand_wash_hint_adds_100()
	{
		// The child stays in the sleeping pose through 8 s and sits up within the next 0.04 s. The
		// hint is still absent at 11.94 s and drawn by 12.04 s.
		Play play = Bedroom().Run("wait 8");
		Assert.Equal("dormir", Pose());
		play.Run("wait 0.04");
		Assert.Equal("reouven_assi", Pose());
		play.Run("wait 3.9");
		Assert.False(Play.Drawn("Hint 5"));
		play.Run("wait 0.1");
		Assert.True(Play.Drawn("Hint 5") && Play.Drawn("indice-en-3"));
		// Return after the hint starts the hand-wash pose, but its 100 points only arrive within
		// the next 13 s, so the score is still 0 right after the key.
		play.Run("wait 3", "key Return", "wait 0.02");
		Assert.Equal("netilate", Pose());
		Assert.Equal(0, score.newScore);
		play.Run("wait 13");
		Assert.Equal(100, score.newScore);
		// Back in control, the child walks at 0.6 × 0.6 units a second, once per step.
		float x = GameHost.Player().transform.position.x;
		play.Run("axis Vertical 1", "wait 1");
		// 0.6 × 0.6 gives 0.36 units in the one second of walking, hence the 0.3 to 0.4 range.
		// Pushing Vertical forward lowers x.
		Assert.InRange(x - GameHost.Player().transform.position.x, 0.3f, 0.4f);
		Assert.Empty(Loop.Errors);
	}

	[Fact]
	public void Camera_zones_switch_the_fixed_camera_poses()
	{
		// Each camera zone sets an exact position 0.02 s after the touch, so the positions are
		// compared with no tolerance.
		Play play = Bedroom().Run("wait 1", "touch changement-camera1", "wait 0.02");
		Assert.Equal(new Vector3(1.6f, 21.87815f, -39.37514f), Camera());
		play.Run("touch ouvre-armoire", "wait 0.02");
		Assert.Equal(new Vector3(0.3040153f, 21.8f, -39.99478f), Camera());
		play.Run("touch changement-camera3", "wait 0.02");
		Assert.Equal(new Vector3(1.6f, 22.3f, -40.6f), Camera());
	}

	[Fact]
	public void Wardrobe_tsitsit_tsedaka_books_and_bag_are_taken_then_the_exit_loads_the_outdoor_level()
	{
		// 15.1 s gets past the sleep and the hint, Return starts the wash, and 13 s lets its
		// points land before the wardrobe zone is touched.
		Play play = Bedroom().Run("wait 15.1", "key Return", "wait 13", "touch ouvre-armoire", "wait 0.1");
		// Standing in the zone is not enough: the door opens only on the first Return.
		Assert.Null(Play.Object("armoire").animation.playing);
		play.Run("key Return");
		Assert.Equal("ouvre", Play.Object("armoire").animation.playing);
		// A second Return inside the zone takes the tsitsit, which removes its object.
		play.Run("key Return", "leave ouvre-armoire");
		Assert.Null(Play.Object("tsitsit"));
		foreach (string item in new[] { "tsedaka", "livre", "houmash" })
			play.Run("touch " + item, "key Return");
		play.Run("touch cartable02", "key Return", "leave cartable02", "wait 0.02");
		Assert.Equal(500, score.newScore);
		// Taking the items removes their objects, the bookmark with them, and turns on the
		// renderer of the bag model.
		Assert.Null(Play.Object("tsedaka") ?? Play.Object("livre") ?? Play.Object("houmash") ?? Play.Object("marque-livre"));
		Assert.True(Play.Object("cartable").renderer.enabled);
		// The level load lands between 4.9 and 5.1 s after the exit zone is touched.
		play.Run("touch changement-camerafin", "wait 4.9");
		Assert.DoesNotContain("Niveau1", play.Text);
		Assert.Contains("Level loaded: Niveau1", play.Run("wait 0.2").Text);
		Assert.Empty(Loop.Errors);
	}

	[Fact]
	public void Without_the_bag_the_exit_shows_the_hint_and_loads_nothing()
	{
		// Without the bag, 6 s after the exit there is still no Niveau1 load, while the exit flag
		// and hint 3 are up.
		Play play = Bedroom().Run("wait 1", "touch changement-camerafin", "wait 6");
		Assert.True(buttonouvre.finactive && Play.Drawn("Hint 3") && Play.Drawn("indice-en-3"));
		Assert.DoesNotContain("Niveau1", play.Text);
	}

	[Fact]
	public void Hints_follow_the_saved_language()
	{
		// Hint 3 appears within 0.02 s of touching the exit, in the language passed to Bedroom: 1
		// gives the Hebrew text and texture, 2 the French ones.
		Bedroom(1).Run("wait 0.02", "touch changement-camerafin", "wait 0.02");
		Assert.True(Play.Drawn("רמז 3") && Play.Drawn("indice-he-3"));
		Bedroom(2).Run("wait 0.02", "touch changement-camerafin", "wait 0.02");
		Assert.True(Play.Drawn("Indication 3") && Play.Drawn("indice-fr-3"));
	}

	[Fact]
	public void B_loads_the_outdoor_level()
	{
		// B loads the next level one second in, with no exit zone and no items.
		Assert.Contains("Level loaded: Niveau1", Bedroom().Run("wait 1", "key B").Text);
	}
}
