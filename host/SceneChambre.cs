/*
 * Builds the bedroom on a raised floor. The camera's varmaison and the player's cameraniveau0 both
 * lead on to Niveau1. buttonouvre gets the hint art and texts in three languages, along with the
 * wardrobe, the bag and the items to gather.
 */
using UnityEngine;

public static partial class Scenes
{
	/// <summary>The bedroom: the player wakes up and gathers the hand wash, tsitsit, tsedaka, books and bag.</summary>
	static void Chambre()
	{
		const float floor = 19.9894f;
		Physics.SetGround(floor, Vector3.up);
		Physics.ground = Obj("sol");
		With<Collider>(Physics.ground);
		Obj("startpoint1", "startpoint1", -0.03083523f, floor, -38.702f);
		Obj("startpoint3", "startpoint3", 0.5f, floor, -39.6f);
		// The camera comes first: its varmaison raises maison before the player's scripts start.
		varmaison views = With<varmaison>(MainCamera(0.9568323f, 22.17388f, -39.20243f).gameObject);
		views.levelToLoad = "Niveau1";
		views.ronfle = Clip("ronfle");

		Perso perso = Player(-0.03083523f, floor, -38.702f);
		GameObject player = perso.gameObject;
		GameObject bag = Obj("cartable", "Untagged", 1.2f, floor, -40.2f);
		With<Renderer>(bag).enabled = false;
		GameObject keli = Obj("keli", "Untagged", 1.5f, floor, -39);
		With<Animation>(keli);
		cameraniveau0 room = With<cameraniveau0>(player);
		room.cartable = bag;
		room.levelToLoad = "Niveau1";
		room.target = keli.transform;
		room.keli = keli.transform;
		room.sound = Clips("chambre-son", 1);
		With<collisoncaisse>(player);
		// Half a unit above the player's start position.
		Obj("centrecollider", "Untagged", -0.03083523f, floor + 0.5f, -38.702f);
		// Two colliders carry the tag: buttonouvre switches the first off for the third character,
		// collisoncaisse keeps moving the one it then finds.
		With<Collider>(Obj("caisse-collider", "collider"));
		With<Collider>(Obj("caisse-collider-petit", "collider"));


		GameObject hints = Obj("bouton-ouvre");
		With<AudioSource>(hints);
		buttonouvre house = With<buttonouvre>(hints);
		house.mystyle = new GUIStyle();
		// Each language gets eight hint images but only seven hint lines, numbered 0 to 6.
		house.texture = Texs("indice-fr-", 8);
		house.textureAnglais = Texs("indice-en-", 8);
		house.textureHebreu = Texs("indice-he-", 8);
		house.text = Lines("Indication ", 7);
		house.textanglais = Lines("Hint ", 7);
		house.textHebreu = Lines("רמז ", 7);
		house.iphone4 = Font("iphone4");
		house.soundmaison = Clips("maison-son", 3);
		house.armoire = Obj("armoire");
		With<Animation>(house.armoire);
		With<ouvrearmoire>(house.armoire);
		house.cartable = bag;
		house.cartableitem = Obj("cartable-item");
		With<Renderer>(house.cartableitem);
		house.item = Obj("tsitsit");
		house.keli = keli.transform;
		// The three item zones stand around the start, and obj lists their markers in the same
		// order: tsedaka, livre, houmash.
		house.tsedaka2 = Zone("tsedaka", "Untagged", 2, floor, -38);
		house.livreobj = Zone("livre", "Untagged", 2, floor, -40);
		house.houmashobj = Zone("houmash", "Untagged", -1, floor, -40);
		house.obj = new[] { Obj("marque-tsedaka"), Obj("marque-livre"), Obj("marque-houmash") };
		// These two carry the tags simhoobag and cartable, and their renderers start switched off.
		With<Renderer>(Obj("sac-simhoo", "simhoobag")).enabled = false;
		With<Renderer>(Obj("cartable-perso", "cartable")).enabled = false;

		// Untagged trigger zones, all at the origin.
		foreach (string zone in new[] { "ouvre-armoire", "changement-camera0", "changement-camera1", "changement-camera2", "changement-camera3", "changement-camerafin", "cartable02" })
			Zone(zone);

		GameObject music = Obj("musique");
		With<AudioSource>(music).clip = Clip("musique-chambre");
		With<sound>(music);
		Score("score");
	}

	/// <summary>The running score, shown through the sprite-UI text.</summary>
	static void Score(string name)
	{
		// Both the bedroom and Niveau1 call this, each with its own label named score.
		score points = With<score>(Label(name).gameObject);
		points.mystyle = new GUIStyle();
		points.iphone3 = Font("iphone3");
		points.iphone4 = Font("iphone4");
	}
}
