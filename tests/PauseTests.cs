/*
 * Checks the pause menu and the sliding scroll panel in Niveau1. Tap clicks the centre of a
 * visible sprite found by its image name. Show returns only what one show command prints. The
 * tests check the time scale, the sprites and sounds printed, and the panel's x position.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PauseTests
{
	/// <summary>Clicks the middle of the visible UI sprite showing that image.</summary>
	internal static void Tap(Play play, string image)
	{
		// First throws when no visible sprite shows the image, which fails the test. The centre of
		// the frame is truncated to whole pixels.
		Rect f = UI.firstToolkit.sprites.First(s => !s.hidden && s.imageName == image).frame;
		play.Run("click " + (int)(f.x + f.width / 2) + " " + (int)(f.y + f.height / 2));
	}

	/// <summary>What the next show prints.</summary>
	internal static string Show(Play play)
	{
		// Text holds everything printed so far, so output is cut at the length it had before the
		// show.
		int start = play.Text.Length;
		return play.Run("show").Text.Substring(start);
	}

	[Fact]
	public void Escape_pauses_until_resume_and_the_main_menu_button_loads_the_menu()
	{
		varmaison.maison = collision.parche = CameraRelativeControl.pause = false;
		Play play = new Play().Start("Niveau1");
		play.Run("wait 0.2", "key Escape", "wait 1");
		// Escape stops time, and the paused screen prints 1: 59 and the four pause sprites.
		Assert.Equal(0, Time.timeScale);
		string paused = Show(play);
		Assert.Contains("1: 59", paused);
		foreach (string image in new[] { "parchemin_pause.png", "resume.png", "restart.png", "mainmenu02.png" })
			Assert.Contains("\"" + image + "\"", paused);
		Tap(play, "resume.png");
		play.Run("wait 0.1");
		// Resume brings the time scale back to 1, hides its button and plays the music again. A
		// second Escape pauses the music, and the main menu button loads Menu with the time scale
		// at 1.
		Assert.Equal(1, Time.timeScale);
		string resumed = Show(play);
		Assert.DoesNotContain("resume.png", resumed);
		Assert.Contains("sound Reouven: play musique", resumed);
		play.Run("key Escape");
		Assert.Contains("sound Reouven: pause musique", Show(play));
		Tap(play, "mainmenu02.png");
		Assert.Contains("Level loaded: Menu", play.Text);
		Assert.Equal(1, Time.timeScale);
		Assert.Empty(Loop.Errors);
	}

	[Fact]
	public void The_scroll_panel_slides_in_and_its_resume_button_closes_it()
	{
		collision.parche = CameraRelativeControl.pause = false;
		Play play = new Play().Start("Niveau1");
		translate panel = Play.Find<translate>();
		play.Run("wait 0.1");
		// The panel is still moving at 0.1 s and rests at x 900 after 1.1 s. Raising the pause
		// flags slides it back in.
		Assert.InRange(panel.positionX, 601, 899);
		play.Run("wait 1");
		Assert.Equal(900, panel.positionX);
		collision.parche = CameraRelativeControl.pause = collision.questionrandom = true;
		play.Run("wait 0.2");
		Assert.InRange(panel.positionX, 150, 899);
		Assert.True(Play.Drawn("reprendre"));
		// The reprendre button is 120 right of the panel's x, at y 160. Clicking it clears pause
		// and questionrandom.
		play.Run("click " + (panel.positionX + 120) + " 160");
		Assert.False(CameraRelativeControl.pause);
		Assert.False(collision.questionrandom);
	}
}
