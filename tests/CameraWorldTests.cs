/*
 * Checks the outdoor camera and world-switching scripts through Outdoors runs. Trigger zones set
 * rotatecamera's yaw, ZoomCamera's range and zoom, and which decor objects exist. One test sets
 * reponses.q1active directly to answer a question.
 */
using UnityEngine;
using Xunit;

public class CameraWorldTests
{
	[Fact]
	public void The_camera4_preset_turns_the_yaw_down_to_minus_60_and_stops_there_and_camera6_spins_it()
	{
		Play play = Outdoors.Start().Run("wait 0.5", "touch changement-camera4", "wait 0.2");
		rotatecamera camera = Play.Find<rotatecamera>();
		// At 0.2 s the yaw is part way, between -10 and -21. By 1.2 s it has reached about -60,
		// and it stays there with the preset flag cleared.
		Assert.InRange(camera.yRotation, -21, -10);
		play.Run("wait 1");
		Assert.InRange(camera.yRotation, -61, -58);
		play.Run("wait 1");
		Assert.InRange(camera.yRotation, -61, -58);
		Assert.False(rotatecamera.activecamera4);
		float yaw = camera.transform.eulerAngles.y;
		play.Run("touch changement-camera6", "wait 1");
		// Adding 360 before the modulo keeps the difference positive when the angle wraps past 0.
		// The result shows camera6 lowering the yaw by about 50 degrees in one second.
		Assert.InRange((yaw - camera.transform.eulerAngles.y + 360) % 360, 48, 52);
	}

	[Fact]
	public void Zoom_zones_set_the_zoom_range_and_skating_zooms_out_to_its_top()
	{
		Play play = Outdoors.Start().Run("wait 0.5", "stay activate-zoom");
		// Staying in the zone raises zoomMax to 4.2, and leaving it puts back 2.68.
		Assert.Equal(4.2f, ZoomCamera.zoomMax);
		play.Run("leave activate-zoom");
		Assert.Equal(2.68f, ZoomCamera.zoomMax);
		ZoomCamera zoom = Play.Find<ZoomCamera>();
		play.Run("touch skate", "wait 1.5");
		// Skating holds the zoom at the top of the range 1.5 s in, and the zoom is back to 0 three
		// seconds later.
		Assert.Equal(2.68f, zoom.zoom);
		play.Run("wait 3");
		Assert.Equal(0, zoom.zoom);
		play.Run("stay zoom", "wait 0.1");
		// The zoom zone sets zoom to 4.2 and raises anulfocale. The dezoom zone brings the zoom to
		// 0 within 2 s and restores zoomMax.
		Assert.Equal(4.2f, zoom.zoom);
		Assert.True(ZoomCamera.anulfocale);
		play.Run("stay dezoom", "wait 2");
		Assert.Equal(0, zoom.zoom);
		Assert.Equal(2.68f, ZoomCamera.zoomMax);
	}

	[Fact]
	public void Zones_and_an_answered_question_switch_world_objects_and_the_question_is_solid_for_a_second()
	{
		Play play = Outdoors.Start().Run("wait 0.5", "touch activate-obj1");
		Assert.NotNull(Play.Object("decor2-0"));
		// activate-obj1 brings in decor2 and sets valeur to 1, activate-obj2 brings in decor3 and
		// sets it to 0, and activate-obj8 removes decor3.
		Assert.Equal(1, changeposition.valeur);
		play.Run("touch activate-obj2");
		Assert.NotNull(Play.Object("decor3-5"));
		Assert.Equal(0, changeposition.valeur);
		play.Run("touch activate-obj8");
		Assert.Null(Play.Object("decor3-5"));
		// Element 10 of activateobject10 is the question object. Once q1active is set, it turns
		// solid within 0.1 s and is a trigger again within one more second.
		Collider question = Play.Find<activeobj>().activateobject10[10].collider;
		reponses.q1active = true;
		play.Run("wait 0.1");
		Assert.False(question.isTrigger);
		Assert.NotNull(Play.Object("decor10-0"));
		play.Run("wait 1");
		Assert.True(question.isTrigger);
	}
}
