/*
 * Outdoors clears the public static bools of the listed scripts with reflection, sets the numbers
 * those scripts change back to their start values, then starts a scene. Peak samples the player's
 * height every 0.02 s. The movement tests use both to check walking relative to the camera's yaw,
 * jumping, skating and its ramp, mud and slopes. They drive the player with axis, key, click,
 * trigger and ground commands.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>A fresh outdoor run: the flags of the scripts involved lowered and their numbers at their start values
/// (statics outlive a test as they outlive a level load), then the scene. Shared by the movement, pickup, camera and high-score tests.</summary>
public static class Outdoors
{
	public static Play Start(string scene = "Niveau1", string prefsFile = null)
	{
		Play play = new Play(prefsFile: prefsFile);
		// The loop clears only bool fields. Any other static that a test changes has to be set by
		// hand below, or its value carries over from the previous test.
		foreach (System.Type type in new[] { typeof(Perso), typeof(CameraRelativeControl), typeof(collision), typeof(rotatecamera), typeof(ZoomCamera), typeof(score), typeof(Timer), typeof(courbe), typeof(Fivebook) })
			foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
				if (field.FieldType == typeof(bool)) field.SetValue(null, false);
		reponses.q1active = varmaison.maison = false;
		Perso.choixcharacter = MainMenu.newlangue = score.newScore = 0;
		ZoomCamera.zoomMin = 0;
		ZoomCamera.zoomMax = 2.68f;
		CameraRelativeControl.jumpSpeed = 8;
		Perso.speed = 6;
		Perso.gravity = 20;
		Perso.jumpSpeed = 4;
		timer_skate.start = 2;
		return play.Start(scene);
	}

	/// <summary>The player's highest point over the next seconds.</summary>
	public static float Peak(Play play, float seconds)
	{
		float peak = float.MinValue;
		// seconds × 50 steps of 0.02 s each, so 1.5 s gives 75 samples. Starting from
		// float.MinValue lets the first sample always win.
		for (int i = 0; i < seconds * 50; i++)
		{
			play.Run("wait 0.02");
			peak = Mathf.Max(peak, GameHost.Player().transform.position.y);
		}
		return peak;
	}
}

public class MovementTests
{
	/// <summary>
	/// Looked up again on each use, so it follows the object of the current scene.
	/// </summary>
	static Perso Player { get { return Play.Find<Perso>(); } }

	[Fact]
	public void The_vertical_axis_walks_the_player_where_the_camera_looks()
	{
		Play play = Outdoors.Start().Run("wait 0.5");
		// A yaw of 90 points the camera's forward along +x, so Vertical walks along x and z stays
		// near 0.
		Play.Find<rotatecamera>().yRotation = 90;
		play.Run("axis Vertical 1", "wait 2");
		Assert.True(Player.transform.position.x > 2, "x " + Player.transform.position.x);
		Assert.InRange(Player.transform.position.z, -0.1f, 0.1f);
		Assert.Equal("walk", Player.Reouven.animation.playing);
		Assert.Empty(Loop.Errors);
	}

	[Fact]
	public void Jump_and_the_phone_jump_button_lift_the_grounded_player()
	{
		// Jump is held for 0.04 s. The peak over the next 1.5 s must pass 0.5, and the player must
		// be grounded again afterwards.
		Play play = Outdoors.Start().Run("wait 1", "hold Jump", "wait 0.04", "release Jump");
		Assert.True(Outdoors.Peak(play, 1.5f) > 0.5f);
		Assert.True(Player.controller.isGrounded);
		// A click at 900 600 acts as the phone's jump button. A click at 100 100 is outside it and
		// lifts the player less than 0.01.
		play.Run("click 900 600");
		Assert.True(Outdoors.Peak(play, 1) > 0.5f);
		play.Run("click 100 100");
		Assert.True(Outdoors.Peak(play, 1) < 0.01f);
	}

	[Fact]
	public void Skating_from_the_pickup_or_N_speeds_up_and_steers_until_the_skate_timer_runs_out()
	{
		// N turns skating on, as the skate pickup does.
		Play play = Outdoors.Start().Run("wait 0.5", "key N");
		Assert.True(Perso.changeanim);
		play.Run("wait 1", "touch skate", "wait 0.5");
		Assert.True(Perso.changeanim);
		Assert.True(Perso.speed > 9);
		Assert.Equal("reouven_skete", Player.Reouven.animation.playing);
		play.Run("axis Horizontal 1", "wait 0.5");
		// Half a second of steering turns the heading by 10 to 15 degrees. Three more seconds end
		// skating and bring the speed back under 9.
		Assert.InRange(Player.transform.eulerAngles.y, 10, 15);
		play.Run("axis Horizontal 0", "wait 3");
		Assert.False(Perso.changeanim);
		Assert.True(Perso.speed < 9);
	}

	[Fact]
	public void A_big_ramp_launches_the_skater_higher_than_a_jump_and_does_nothing_on_foot()
	{
		// On foot the ramp lifts nothing. On skates it doubles jumpSpeed from 8 to 16, and the
		// peak passes 2.
		Play play = Outdoors.Start().Run("wait 1", "touch tremplingrandsaut");
		Assert.True(Outdoors.Peak(play, 1) < 0.01f);
		play.Run("touch skate", "wait 0.5", "touch tremplingrandsaut");
		Assert.Equal(16, CameraRelativeControl.jumpSpeed);
		Assert.True(Outdoors.Peak(play, 1.5f) > 2);
	}

	[Fact]
	public void Mud_halves_the_speed_and_ends_skating_until_the_player_leaves_it()
	{
		Play play = Outdoors.Start().Run("wait 1", "touch skate", "wait 0.5");
		float speed = Perso.speed;
		// Staying in the mud halves the speed and ends skating. Leaving it sets the speed to 6,
		// the walking value, not back to the skating speed.
		play.Run("stay flaque-bou");
		Assert.Equal(speed / 2, Perso.speed);
		Assert.False(Perso.changeanim);
		play.Run("leave flaque-bou");
		Assert.Equal(6, Perso.speed);
	}

	[Fact]
	public void Steep_ground_slides_the_player_and_the_sled_with_no_input()
	{
		// With the first ground command, one second with no input moves the player past x 1.
		Play play = Outdoors.Start().Run("wait 1", "ground 0 0.7071 0.7071 0", "wait 1");
		Assert.True(Player.transform.position.x > 1, "x " + Player.transform.position.x);
		// The sled is in the Tutorial scene and starts at the origin.
		play = Outdoors.Start("Tutorial").Run("wait 1");
		GameObject sled = Play.Object("luge");
		Assert.Equal(Vector3.zero, sled.transform.position);
		play.Run("ground 0 0.7071 0.7071 0", "wait 1");
		Assert.True(sled.transform.position.x > 1, "x " + sled.transform.position.x);
		play.Run("ground 0 0 1 0", "wait 0.1");
		// After the second ground command, the sled's position one second later is unchanged.
		Vector3 stopped = sled.transform.position;
		play.Run("wait 1");
		Assert.Equal(stopped, sled.transform.position);
		Assert.Empty(Loop.Errors);
	}
}
