using System.Linq;
using UnityEngine;

/// <summary>
/// Builds each scene the game loads the way its scene file would hold it: objects named and tagged as
/// the scripts look them up, components with their inspector values. The art, sounds and texts the
/// scenes would reference are blank placeholders with names.
/// </summary>
public static partial class Scenes
{
	/// <summary>Where HSController's requests go (the score service stand-in), when set.</summary>
	public static string ScoresUrl;

	public static void Build(string name)
	{
		// Every build starts from flat ground at height 0 with no ground object, so a level never
		// inherits the previous one's floor, such as the bedroom's raised one.
		Physics.SetGround(0, Vector3.up);
		Physics.ground = null;
		switch (name)
		{
			case "Menu": Menu(); break;
			case "Chambre": Chambre(); break;
			case "Niveau1": Niveau1(); break;
			case "Scores": ScoreTable(); break;
			case "Credits": Credits(); break;
			case "Instruction": Instruction(); break;
			case "Tutorial": Tutorial(); break;
			// An unknown name builds nothing and only logs.
			default: Loop.Log("Level '" + name + "' is not in the build"); break;
		}
	}

	// Placeholders and objects.

	static Texture2D Tex(string name) { return new Texture2D(64, 64) { name = name }; }
	/// <summary>
	/// Names run from prefix0 to prefix(count-1): Texs("menu-fr-", 4) gives menu-fr-0 to menu-fr-3,
	/// and Clips and Lines number the same way.
	/// </summary>
	static Texture2D[] Texs(string prefix, int count) { return Enumerable.Range(0, count).Select(i => Tex(prefix + i)).ToArray(); }
	static AudioClip Clip(string name) { return new AudioClip { name = name }; }
	static AudioClip[] Clips(string prefix, int count) { return Enumerable.Range(0, count).Select(i => Clip(prefix + i)).ToArray(); }
	static Font Font(string name) { return new Font { name = name }; }
	static string[] Lines(string prefix, int count) { return Enumerable.Range(0, count).Select(i => prefix + i).ToArray(); }

	static GameObject Obj(string name, string tag = "Untagged", float x = 0, float y = 0, float z = 0)
	{
		// The tag defaults to Untagged and the position to the origin.
		GameObject go = new GameObject(name) { tag = tag };
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	/// <summary>A visible object the player can meet: a trigger collider and a renderer.</summary>
	static GameObject Zone(string name, string tag = "Untagged", float x = 0, float y = 0, float z = 0)
	{
		GameObject go = Obj(name, tag, x, y, z);
		// A trigger rather than a solid collider, plus a renderer whose material ShowObject can
		// read.
		go.AddComponent<Collider>().isTrigger = true;
		go.AddComponent<Renderer>();
		return go;
	}

	static GameObject[] Zones(string prefix, int count)
	{
		return Enumerable.Range(0, count).Select(i => Zone(prefix + i)).ToArray();
	}

	/// <summary>
	/// Adds the component and returns it, so its fields can be set in the same statement.
	/// </summary>
	static T With<T>(GameObject go) where T : Component { return go.AddComponent<T>(); }

	static GUIText Label(string name) { return With<GUIText>(Obj(name)); }

	static Camera MainCamera(float x, float y, float z)
	{
		// Tagged MainCamera, the tag Camera.main looks for, which Show uses to print the camera.
		GameObject go = Obj("Main Camera", "MainCamera", x, y, z);
		With<AudioSource>(go);
		return With<Camera>(go);
	}

	/// <summary>The player "Reouven" with the three character models Perso chooses from.</summary>
	static Perso Player(float x, float y, float z)
	{
		// Named Reouven and tagged Player, so GameHost.Player finds it by name.
		GameObject player = Obj("Reouven", "Player", x, y, z);
		CharacterController controller = With<CharacterController>(player);
		With<AudioSource>(player);
		// The three models start at the player's position as its children, each with an Animation;
		// the first, Yaniv, becomes Reouven.
		GameObject[] models = new[] { "Yaniv", "Simhoo", "Rivka" }.Select(n => Obj(n, "Untagged", x, y, z)).ToArray();
		foreach (GameObject model in models)
		{
			With<Animation>(model);
			model.transform.parent = player.transform;
		}
		Perso perso = With<Perso>(player);
		perso.character = models;
		perso.Reouven = models[0];
		perso.controller = controller;
		perso.sound = Clips("perso-son", 2);
		perso.Skate = Obj("planche-skate");
		perso.targetTransform = player.transform;
		return perso;
	}

	// The menus.

	static void Menu()
	{
		GameObject menu = Obj("Menu", "Untagged", 0.5f, 0.5f);
		With<GUITexture>(menu).texture = Tex("fond-menu");
		MainMenu main = With<MainMenu>(menu);
		main.mystyle = new GUIStyle();
		main.levelfin = "Scores";
		main.levelcredits = "Credits";
		main.leveltutorial = "Tutorial";
		main.fondmenu = Tex("fond-menu");
		main.logoab = Tex("logo-studio");
		main.chargement = Tex("chargement");
		main.quit = Tex("quitter");
		main.quitappuyer = Tex("quitter-appuye");
		main.cursorImage = Tex("curseur");
		main.Langues = new[] { Tex("langue-en"), Tex("langue-he"), Tex("langue-fr") };
		main.Menuanglais = Texs("menu-en-", 10);
		main.Menuhebreu = Texs("menu-he-", 10);
		main.Menufrancais = Texs("menu-fr-", 4);
		// Each slot starts where its tween starts.
		main.xPos = new[] { 2.5f, 2.6f, 1f, 0.6f, -0.5f, -0.5f, -0.5f, -0.4f };

		GameObject arrow = Obj("fleche-menu", "Untagged", 0.5f, 0.5f);
		With<GUITexture>(arrow).texture = Tex("fleche-choix");
		With<AudioSource>(arrow);
		FontMenu choice = With<FontMenu>(arrow);
		choice.scale = new Vector3(1.2f, 1.2f, 1);
		choice.initexture = Texs("perso-", 9);
		// Eleven textures: the nine from initexture, then two locked ones.
		choice.texture = choice.initexture.Concat(new[] { Tex("perso-verrouille-1"), Tex("perso-verrouille-2") }).ToArray();
		choice.mystyle = new GUIStyle();
		choice.levelToLoad = "Chambre";
		choice.sound = Clips("menu-son", 2);

		// Each of the three textured objects gets a different layout script.
		With<GuiTextureScreenLayout>(TextureObj("logo-menu"));
		With<GuiTextureScreenSizer>(TextureObj("bouton-jouer"));
		With<TextureInsetLayout>(TextureObj("banniere"));
	}

	static GameObject TextureObj(string name)
	{
		GameObject go = Obj(name);
		With<GUITexture>(go).texture = Tex(name);
		return go;
	}

	static void Credits()
	{
		// Credits and Instruction use the same credit script, each with its own background.
		With<credit>(Obj("credits")).fondmenu = Tex("fond-credits");
		With<cursor>(Obj("curseur")).cursorImage = Tex("curseur");
	}

	static void Instruction()
	{
		With<credit>(Obj("instructions")).fondmenu = Tex("fond-instructions");
		With<button>(Obj("boutons")).btnTexture = Tex("bouton-image");
		With<cursor>(Obj("curseur")).cursorImage = Tex("curseur");
	}

	/// <summary>The practice ground: a sled that slides on steep ground, and small toys.</summary>
	static void Tutorial()
	{
		MainCamera(0, 3, -6);
		// Here the ground is a Zone, a trigger with a renderer, rather than a plain collider.
		Physics.ground = Zone("sol");
		// The sled is tagged Player but not named Reouven, so GameHost.Player finds it by its tag.
		GameObject sled = Obj("luge", "Player");
		With<CharacterController>(sled);
		With<CameraRelativeControl>(sled);
		With<Sliding>(sled).slideSpeed = 10;
		With<script>(sled);
		With<CrashDetector>(sled);
		Zone("collision", "Untagged", 0, 0, 5);
		With<KeyRotator>(Obj("cube-rotation", "Untagged", 3, 1, 0));
		With<valeur_deplacement>(Obj("curseur-deplacement", "Untagged", 0, 2, 0));
		essaidistance measure = With<essaidistance>(Obj("mesure"));
		measure.obj1 = sled.transform;
		// The flag stands 12 units along z from the sled's start at the origin.
		measure.obj2 = Obj("drapeau", "Untagged", 0, 0, 12).transform;
		With<test1>(Obj("test"));
	}
}
