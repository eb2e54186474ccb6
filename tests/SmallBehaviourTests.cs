/*
 * Starts several scenes through Play and checks their small behaviours from the logged text,
 * object transforms, material offsets and drawn GUI. Each test sets the static switches it depends
 * on before starting its scene, and most end by checking that Loop.Errors stayed empty.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class SmallBehaviourTests
{
	/// <summary>
	/// Counts lines that equal the given text exactly, allowing a trailing carriage return, so a
	/// longer line that starts with "sol" is not counted as "sol".
	/// </summary>
	static int Count(string text, string line) { return Regex.Matches(text, "^" + Regex.Escape(line) + "\r?$", RegexOptions.Multiline).Count; }

	[Fact]
	public void Tutorial_toys_turn_move_measure_and_report_the_sled()
	{
		// Both jump switches are turned off before the scene starts, so the tutorial's controls
		// run without them.
		CameraRelativeControl.sautphone = CameraRelativeControl.sketesautphone = false;
		Play play = new Play().Start("Tutorial");
		Transform cube = Play.Object("cube-rotation").transform, slider = Play.Object("curseur-deplacement").transform;
		play.Run("key g");
		// Key g leaves the cube's y angle at 270 and key h brings it back to 0.
		Assert.Equal(270, cube.eulerAngles.y, 2);
		play.Run("key h", "axis Horizontal 1", "wait 0.2");
		Assert.Equal(0, cube.eulerAngles.y, 2);
		// Full input for 0.2 s moves the slider to 4, which is 20 units per second; one more
		// second would reach 24, but it stops at 10, and two seconds of reverse input stops it at
		// -10, so the slider is held within ±10.
		Assert.Equal(4, slider.position.x, 2);
		play.Run("wait 1");
		Assert.Equal(10, slider.position.x);
		play.Run("axis Horizontal -1", "wait 2");
		Assert.Equal(-10, slider.position.x);
		int measured = Count(play.Text, "Distance to other: 12");
		Assert.Equal(162, measured);
		play.Run("touch collision");
		// Touching the collision object logs "creve" exactly once.
		Assert.Equal(1, Count(play.Text, "creve"));
		int hits = Count(play.Text, "sol");
		// After the ground command the sled slides toward positive x, and ten more "sol" lines
		// appear during the 0.2 s.
		play.Run("ground 0 0.7071 0.7071 0", "wait 0.2");
		Assert.True(Play.Object("luge").transform.position.x > 0.1f);
		Assert.Equal(hits + 10, Count(play.Text, "sol"));
		// With the flag moved 9 units ahead of the sled, no further Distance lines appear during
		// the next 0.1 s.
		Play.Object("drapeau").transform.position = Play.Object("luge").transform.position + new Vector3(0, 0, 9);
		measured = play.Text.Split('\n').Count(l => l.StartsWith("Distance"));
		play.Run("wait 0.1");
		Assert.Equal(measured, play.Text.Split('\n').Count(l => l.StartsWith("Distance")));
		Assert.Empty(Loop.Errors);
	}

	[Fact]
	public void Outdoor_boat_steps_waterfall_and_water_tile_behave()
	{
		varmaison.maison = CameraRelativeControl.AnimSmatphone = false;
		Play play = new Play().Start("Niveau1");
		Transform boat = Play.Object("barque").transform;
		play.Run("axis Vertical 1", "wait 0.5");
		// Half a second of forward input brings the boat to z 40, while the boat text shows and a
		// footstep sound plays.
		Assert.Equal(40, boat.position.z);
		string walking = PauseTests.Show(play);
		Assert.Contains("guitexture texte-barque", walking);
		Assert.Matches("sound pas: play pas-[0-2]", walking);
		// With barque_controller.script set, the boat moves on to about 42 by itself and its text
		// is hidden; once the flag is cleared and input stops, the boat stays put, the text
		// returns and the footsteps stop.
		barque_controller.script = true;
		play.Run("wait 0.5");
		Assert.Equal(42, boat.position.z, 1);
		Assert.DoesNotContain("guitexture texte-barque", PauseTests.Show(play));
		barque_controller.script = false;
		play.Run("axis Vertical 0", "wait 0.5");
		Assert.Equal(42, boat.position.z, 1);
		string idle = PauseTests.Show(play);
		Assert.Contains("guitexture texte-barque", idle);
		Assert.Matches("sound pas: stop pas-[0-2]", idle);
		WaterBase water = Play.Object("eau").GetComponent<WaterBase>();
		PlanarReflection reflection = Play.Object("eau").GetComponent<PlanarReflection>();
		Transform tile = Play.Object("eau-tuile").transform;
		// The water and its reflection both render the eau-tuile tile from the main camera.
		Assert.True(water.renderedTile == tile && reflection.renderedTile == tile);
		Assert.True(water.renderingCamera == Camera.main && reflection.renderingCamera == Camera.main);
		play.Run("wait 1.54");
		Material sheet = Play.Object("cascade").renderer.material;
		// After 1.54 s the waterfall texture offset has moved to 6/24 horizontally and not at all
		// vertically.
		Assert.Equal(6 / 24f, sheet.GetTextureOffset("_MainTex").x, 4);
		Assert.Equal(0, sheet.GetTextureOffset("_MainTex").y, 4);
		Assert.Empty(Loop.Errors);
	}

	[Fact]
	public void Bedroom_music_starts_after_nine_seconds()
	{
		Play play = new Play().Start("Chambre");
		play.Run("wait 8.9");
		Assert.False(Play.Object("musique").audio.isPlaying);
		play.Run("wait 0.2");
		Assert.True(Play.Object("musique").audio.isPlaying);
	}

	[Fact]
	public void Credits_background_cursor_and_instruction_buttons_are_drawn_and_answer()
	{
		// The default screen is 1024 by 768, so the credits background fills it, and the cursor
		// label is drawn at the click point.
		Play play = new Play().Start("Credits").Run("click 300 200");
		string credits = PauseTests.Show(play);
		Assert.Contains("gui texture \"fond-credits\" at (x:0.0, y:0.0, width:1024.0, height:768.0)", credits);
		Assert.Contains("gui label \"curseur\" at (x:300.0, y:200.0,", credits);
		play.Start("Instruction").Run("click 30 30");
		Assert.Contains("Clicked the button with an image", play.Text);
		Assert.DoesNotContain("Clicked the button with text", play.Text);
		// The click at (30, 30) hits only the image button and the click at (30, 80) hits only the
		// text button, so each is logged once.
		play.Run("click 30 80");
		Assert.Equal(1, Count(play.Text, "Clicked the button with text"));
		Assert.Equal(1, Count(play.Text, "Clicked the button with an image"));
	}

	[Fact]
	public void Menu_textures_take_their_insets_from_the_screen_size()
	{
		string big = PauseTests.Show(new Play().Start("Menu").Run("wait 0.02"));
		Assert.Contains("logo-menu inset (x:-160.0, y:0.0, width:110.0, height:110.0)", big);
		Assert.Contains("bouton-jouer inset (x:40.0, y:0.0, width:160.0, height:160.0)", big);
		Assert.Contains("banniere inset (x:-495.3, y:-289.9, width:170.0, height:170.7)", big);
		// The same Menu scene on an 800 by 480 screen gives smaller and shifted insets.
		string small = PauseTests.Show(new Play(800, 480).Start("Menu").Run("wait 0.02"));
		Assert.Contains("logo-menu inset (x:-50.0, y:-32.0, width:70.0, height:70.0)", small);
		Assert.Contains("bouton-jouer inset (x:-50.0, y:-55.0, width:130.0, height:130.0)", small);
		Assert.Contains("banniere inset (x:-322.0, y:-205.7, width:137.9, height:133.3)", small);
		Assert.Empty(Loop.Errors);
	}
}
