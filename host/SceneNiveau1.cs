/*
 * Builds the outdoor level: the player with its pickup, world, jump, footstep and skate scripts,
 * the camera, the guide arrow, the quiz with its ten doors, the timers, the score, the boat, the
 * water and the zones the scripts look for. It sets no ground height, so the flat ground at 0 from
 * Build holds; the host's ground command tilts it into pente.
 */
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>The outdoor level: walking, skating, pickups, the quiz, the countdown and the end.</summary>
	static void Niveau1()
	{
		// The floor, and the slope the stand-in ground becomes when the host tilts it.
		Physics.ground = Obj("sol");
		With<Collider>(Physics.ground);
		// The slope, tagged glisse, only becomes the ground object once the host tilts the ground.
		With<Collider>(Obj("pente", "glisse"));
		Perso perso = Player(0, 0, 0);
		GameObject player = perso.gameObject;
		// The music goes on the AudioSource that Player adds.
		player.audio.clip = Clip("musique");
		Obj("centreperso", "Untagged", 0, 1, 0);

		Camera camera = MainCamera(0, 3, -6);
		With<rotatecamera>(camera.gameObject);
		With<ZoomCamera>(camera.gameObject);

		GameObject arrow = Obj("fleche", "Untagged", 0, 2, 2);
		With<Renderer>(arrow);
		fleche guide = With<fleche>(arrow);
		// Thirteen destinations spaced 25 apart along z, from destination-0 at z 25 to
		// destination-12 at z 325.
		guide.target = Enumerable.Range(0, 13).Select(i => Obj("destination-" + i, "Untagged", 0, 0, 25 * (i + 1)).transform).ToArray();
		guide.scale = Vector3.one;
		With<scrollbar>(arrow);

		GameObject question = Zone("S1_question01", "questions", 0, 1, 10);
		distancequestion pickup = With<distancequestion>(question);
		pickup.obj1 = player.transform;
		pickup.question = question.transform;
		pickup.questions = question;
		// Twelve question places from z 10 to z 285 in steps of 25; the first is where
		// S1_question01 stands.
		pickup.PosQuestion = Enumerable.Range(0, 12).Select(i => new Vector3(0, 1, 10 + 25 * i)).ToArray();

		collision pickups = With<collision>(player);
		pickups.texttrophe = Hidden(Label("texte-trophee"), "Trophée : cinq livres");
		pickups.particule = Obj("particule");
		pickups.fleche = arrow.transform;
		pickups.sound = Clips("pickup-son", 11);
		pickups.questionitem = Zone("question-bus", "questions", 40, 1, 60);
		// The bus question exists from the start but begins inactive.
		pickups.questionitem.active = false;
		pickups.parcheminitem = Obj("parchemin-item");
		pickups.ponts = new GameObject[0];
		pickups.tpsparticule = 1;
		World(With<activeobj>(player));
		With<CameraRelativeControl>(player);
		Sound1 steps = With<Sound1>(player);
		steps.Score = Obj("pas");
		With<AudioSource>(steps.Score);
		steps.walkSounds = Clips("pas-", 3);
		steps.Sketesound = Clips("skate-son", 1);
		With<skate>(player);

		GameObject answers = Obj("reponses");
		With<AudioSource>(answers);
		reponses quiz = With<reponses>(answers);
		// Ten doors, objet-question-1 to objet-question-10, each with an Animation, handed in
		// order to QuestionObject1 through QuestionObject10.
		GameObject[] doors = Enumerable.Range(1, 10).Select(i => Obj("objet-question-" + i)).ToArray();
		foreach (GameObject door in doors) With<Animation>(door);
		quiz.QuestionObject1 = doors[0];
		quiz.QuestionObject2 = doors[1];
		quiz.QuestionObject3 = doors[2];
		quiz.QuestionObject4 = doors[3];
		quiz.QuestionObject5 = doors[4];
		quiz.QuestionObject6 = doors[5];
		quiz.QuestionObject7 = doors[6];
		quiz.QuestionObject8 = doors[7];
		quiz.QuestionObject9 = doors[8];
		quiz.QuestionObject10 = doors[9];
		quiz.questions = question;
		quiz.blocpont = Obj("bloc-pont");
		quiz.cacheobject = Obj("cache");
		quiz.sound = Clips("reponse-son", 4);
		Questions(Obj("questions-quiz"));

		translate panel = With<translate>(Obj("panneau"));
		panel.ResumeButtonTexture = Tex("reprendre");
		panel.ReplayButtonTexture = Tex("rejouer");
		panel.texture = Tex("panneau-parchemin");
		panel.mystyle = new GUIStyle();
		// Ten scroll texts, from Parchemin 0 to Parchemin 9.
		panel.parchemin = Lines("Parchemin ", 10);
		With<pause>(Obj("pause")).Reouven = player;

		Timer countdown = With<Timer>(Label("timer").gameObject);
		// Both of the countdown's levels are Scores.
		countdown.levelToLoad = "Scores";
		countdown.levelTofin = "Scores";
		countdown.style = new GUIStyle();
		countdown.iphone3 = Font("iphone3");
		countdown.iphone4 = Font("iphone4");
		// The minus-five label goes through Hidden, so it starts inactive with its text already
		// set.
		countdown.text3d = Hidden(Label("moins-5"), "-5");
		Score("score");
		timerfin end = With<timerfin>(Label("temps-final").gameObject);
		end.style = new GUIStyle();
		With<timer_skate>(Label("timer-skate").gameObject);
		GameObject alarm = Obj("alarme");
		With<AudioSource>(alarm);
		With<Sound2>(alarm).alarme = Clip("alarme");
		Distancetimer clocks = With<Distancetimer>(Obj("horloges"));
		clocks.obj1 = player.transform;
		// Thirty-five clocks in a row at z 30, from x 5 to x 345 in steps of 10, with a distances
		// array of the same length.
		clocks.item = Enumerable.Range(0, 35).Select(i => Zone("horloge-" + i, "horloge", 5 + 10 * i, 1, 30).transform).ToArray();
		clocks.distances = new float[35];
		With<parchemin_animation>(Obj("parchemins"));
		With<Fivebook>(Obj("cinq-livres"));
		JumpButton jump = With<JumpButton>(Obj("bouton-saut"));
		jump.sautnormal = Tex("saut");
		jump.sautsurvol = Tex("saut-survol");
		jump.mystyle = new GUIStyle();
		With<TimeScoreButton>(Obj("temps-score"));

		GameObject boat = Obj("barque", "Untagged", 20, 0, 40);
		With<AudioSource>(boat);
		barque_controller rowing = With<barque_controller>(boat);
		rowing.Radeau = boat;
		rowing.otherClip = Clip("rame");
		GameObject boatText = Obj("texte-barque");
		// One GUITexture serves both as the object's image and as Text_apparait's apparait.
		With<Text_apparait>(boatText).apparait = With<GUITexture>(boatText);
		boatText.guiTexture.texture = Tex("texte-barque");

		GameObject sheet = Obj("cascade");
		With<Renderer>(sheet);
		With<Scrolling>(sheet).scale = new Vector3(1.1f, 1.1f, 1);
		GameObject water = Obj("eau");
		With<PlanarReflection>(water);
		With<WaterBase>(water);
		GameObject tile = Obj("eau-tuile");
		tile.transform.parent = water.transform;
		With<Renderer>(tile);
		With<WaterTile>(tile);

		// Every trigger collision.cs and activeobj.cs test by name or by tag.
		foreach (string zone in new[] { "fleche_direction_stade", "active-bus", "findemo", "Entre-ecole", "changement-camera0",
			"changement-camera1", "changement-camera1.5", "changement-camera2", "changement-camera3", "changement-camera35",
			"changement-camera36", "changement-camera37", "changement-camera38", "changement-camera39", "changement-camera40",
			"changement-camera4", "changement-camera5", "changement-camera6", "changement-camera7", "changement-camera8",
			"changement-camerastade1", "fleche05", "fleche06", "activate-zoom", "activate-zoom2" })
			Zone(zone);
		// Nineteen zones: activate-obj1 to activate-obj20, without activate-obj14.
		foreach (int i in Enumerable.Range(1, 20).Where(i => i != 14))
			Zone("activate-obj" + i);
		// Each of these zones has a name equal to its tag.
		foreach (string tag in new[] { "tremplingrandsaut", "tremplin", "skate", "parchemin", "fivebook", "simhoobag", "livre", "fin", "flaque-bou", "zoom", "dezoom" })
			Zone(tag, tag);
	}

	static GameObject Hidden(GUIText label, string text)
	{
		// The text is set before the object is switched off, and the object is returned for fields
		// that take a GameObject.
		label.text = text;
		label.gameObject.active = false;
		return label.gameObject;
	}

	/// <summary>The objects the zones and answered questions switch on and off, hidden until then.</summary>
	static void World(activeobj world)
	{
		GameObject[] Set(int number, int count)
		{
			// Set(n, count) makes zones decorn-0 to decorn-(count-1) and switches them all off, so
			// Set(9, 54) gives decor9-0 to decor9-53.
			GameObject[] set = Zones("decor" + number + "-", count);
			foreach (GameObject go in set) go.active = false;
			return set;
		}
		world.activateobject = Set(0, 4);
		world.activateobject1 = Set(1, 2);
		world.activateobject2 = Set(2, 4);
		world.activateobject3 = Set(3, 6);
		world.activateobject4 = Set(4, 13);
		world.activateobject5 = Set(5, 5);
		world.activateobject6 = Set(6, 11);
		world.activateobject7 = Set(7, 7);
		world.activateobject8 = Set(8, 16);
		world.activateobject9 = Set(9, 54);
		world.activateobject10 = Set(10, 119);
		// Sets 0 to 10 fill activateobject through activateobject10; parc is set 11, with 25
		// objects.
		world.parc = Set(11, 25);
	}

	/// <summary>The quiz overlay with its question, hint and title texts in English, Hebrew and French.</summary>
	static void Questions(GameObject go)
	{
		random quiz = With<random>(go);
		// ReadFileLines sits on the same object as random.
		With<ReadFileLines>(go);
		quiz.rep = Texs("reponse-", 7);
		quiz.perte = Clip("perte");
		quiz.fondquestions = Tex("fond-questions");
		quiz.fondparchemin = Texs("parchemin-", 4);
		quiz.indication = Texs("indication-", 1);
		// The two question lists and two hint lists hold 503 entries each, numbered 0 to 502;
		// there are 30 category titles in English and in Hebrew.
		quiz.Qanglais = Lines("English question ", 503);
		quiz.Ianglais = Lines("English hint ", 503);
		quiz.texture = Lines("Question ", 503);
		quiz.parchemin = Lines("Indice ", 503);
		quiz.titrequestion = Lines("Category ", 30);
		quiz.titleQuestionHebrew = Lines("קטגוריה ", 30);
		quiz.mystyle = new GUIStyle();
		quiz.mystyle2 = new GUIStyle();
		quiz.style = new GUIStyle();
		quiz.fontHebrew = Font("hebreu");
		quiz.cursorImage = Tex("curseur");
	}
}
