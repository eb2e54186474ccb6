/*
 * Checks the Menu scene with clicks at screen points and key, stick and button input. Menu seeds
 * the three top scores and the language. Choice waits for the buttons to slide in, then clicks
 * Play to reach the character page. Sounds counts the one-shot sounds of the arrow's audio. Tests
 * cover the slide-in, the language textures, the buttons that load levels, the character choice
 * and its locks, and the delayed load of the bedroom.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Row 0 is set to 700 so the Play click can be seen resetting it to -1. Rows 1 and 2 decide
	/// which characters are unlocked.
	/// </summary>
	static Play Menu(int best = 0, int second = 0)
	{
		Play play = new Play();
		PlayerPrefs.SetInt("0HScore", 700);
		PlayerPrefs.SetInt("1HScore", best);
		PlayerPrefs.SetInt("2HScore", second);
		MainMenu.newlangue = 0;
		return play.Start("Menu");
	}

	// (640, 400) lies in the Play button once it is in place, and outside every other one.
	static Play Choice(int best, int second) { return Menu(best, second).Run("wait 4", "click 640 400", "wait 0.02"); }

	/// <summary>
	/// Counts over every event logged so far, so the count includes earlier steps of the same test.
	/// </summary>
	static int Sounds(string clip) { return Loop.Events.Count(e => e == "sound fleche-menu: one shot " + clip); }

	[Fact]
	public void Play_counts_only_once_every_button_has_slid_in_and_opens_the_character_page()
	{
		// At 3.5 s the click resets row 0 but leaves the page at 0, because the slide has not
		// finished.
		Play play = Menu().Run("wait 3.5", "click 640 400");
		Assert.Equal(0, MainMenu.page);
		Assert.Equal(-1, PlayerPrefs.GetInt("0HScore"));
		play.Run("wait 0.5");
		// The slice skips the first two entries. The rest are the positions the buttons reach by 4
		// s.
		Assert.Equal(new[] { 2.6f, 2.6f, 0.05f, 1.48f, 0.09f, 1.4f }, Play.Find<MainMenu>().xPos[2..]);
		Assert.True(Play.Drawn("curseur"));
		// The ends that an easing's float arithmetic gives for -0.5 to 0.05 and -0.5 to 0.09.
		Play.Find<MainMenu>().update5X(0.050000012f);
		Play.Find<MainMenu>().update7X(0.09000003f);
		play.Run("click 640 400");
		Assert.Equal(1, MainMenu.page);
		Assert.Empty(Loop.Errors);
	}

	[Fact]
	public void Language_buttons_swap_the_menu_textures_and_save_the_language()
	{
		// Clicks at y 50 pick the language, saved under langue: x 800 gives English (0), 880
		// Hebrew (1) and 960 French (2). French keeps the English textures 4, 6 and 8.
		Play play = Menu().Run("click 880 50");
		Assert.True(Play.Drawn("menu-he-0") && Play.Drawn("menu-he-4"));
		Assert.Equal(1, PlayerPrefs.GetInt("langue"));
		play.Run("click 960 50");
		Assert.True(Play.Drawn("menu-fr-0") && Play.Drawn("menu-fr-2") && Play.Drawn("menu-en-4") && Play.Drawn("menu-en-6") && Play.Drawn("menu-en-8"));
		Assert.Equal(2, PlayerPrefs.GetInt("langue"));
		play.Run("click 800 50");
		Assert.True(Play.Drawn("menu-en-0") && Play.Drawn("menu-en-2"));
		Assert.Equal(0, PlayerPrefs.GetInt("langue"));
	}

	[Fact]
	public void Tutorial_Scores_Credits_and_Instruction_buttons_load_their_levels()
	{
		// Each case starts a fresh Menu and waits 4 s, so the buttons are in place before the
		// click.
		foreach (var (x, y, level) in new[] { (850, 600, "Tutorial"), (200, 600, "Scores"), (200, 300, "Credits"), (900, 250, "Instruction") })
			Assert.Contains("Level loaded: " + level, Menu().Run("wait 4", $"click {x} {y}").Text);
	}

	[Fact]
	public void The_logo_opens_the_studio_page_and_Quit_ends_the_game()
	{
		// The logo click only opens the page. Finished becomes true only after the Quit click at
		// 100 700.
		Play play = Menu().Run("click 900 700");
		Assert.Contains("OpenURL: http://www.studio.example", play.Text);
		Assert.False(play.Host.Finished);
		play.Run("click 100 700");
		Assert.True(play.Host.Finished);
	}

	[Fact]
	public void Arrows_and_stick_move_the_choice_within_0_to_2_with_a_sound_and_save_it()
	{
		Play play = Choice(5000, 3001);
		// The arrow texture is hidden once the character page is open.
		Assert.False(Play.Object("fleche-menu").guiTexture.enabled);
		FontMenu menu = Play.Find<FontMenu>();
		// Runs one command and returns the page's choixperso, the static choixcharacter and the
		// saved newcharacter. Choice 1 maps to character 2, choice 2 to character 1 and choice 0
		// to 0.
		int[] Step(string command)
		{
			play.Run(command);
			return new[] { menu.choixperso, Perso.choixcharacter, PlayerPrefs.GetInt("newcharacter") };
		}
		Assert.Equal(new[] { 1, 2, 2 }, Step("key RightArrow"));
		Assert.Equal(new[] { 2, 1, 1 }, Step("key RightArrow"));
		Assert.Equal(new[] { 2, 1, 1 }, Step("key RightArrow"));
		Assert.Equal(new[] { 1, 2, 2 }, Step("key LeftArrow"));
		Assert.Equal(new[] { 0, 0, 0 }, Step("key LeftArrow"));
		Assert.Equal(new[] { 0, 0, 0 }, Step("key LeftArrow"));
		// Right stops at 2 and Left stops at 0. Only the four moves that change the choice play
		// menu-son0.
		Assert.Equal(4, Sounds("menu-son0"));
		// A click picks the character for good, wherever the arrows left the choice.
		Assert.Equal(new[] { 1, 2, 2 }, Step("click 450 400"));
		Assert.Equal(new[] { 1, 2, 2 }, Step("wait 0.1"));
		Assert.Equal(new[] { 0, 0, 0 }, Step("click 100 400"));
		// Holding the stick for 0.2 s moves the choice from 0 to 1, and the A button then confirms
		// it.
		play.Run("axis Horizontal 1", "wait 0.2", "axis Horizontal 0");
		Assert.Equal(new[] { 1, 2, 2 }, Step("button 360_AButton"));
		// The bedroom loads within 3.8 s of the confirming button.
		Assert.Contains("Level loaded: Chambre", play.Run("wait 3.8").Text);
	}

	[Fact]
	public void Characters_stay_locked_until_the_best_scores_allow_them()
	{
		Play play = Choice(0, 0);
		bool[] Locks(int best, int second)
		{
			PlayerPrefs.SetInt("1HScore", best);
			PlayerPrefs.SetInt("2HScore", second);
			play.Run("wait 0.02");
			return new[] { Play.Drawn("perso-verrouille-1"), Play.Drawn("perso-verrouille-2") };
		}
		// Character 1 needs a best of 5000, and character 2 a second best above 3000. So 4999
		// keeps 1 locked and 3000 keeps 2 locked.
		Assert.Equal(new[] { true, true }, Locks(3000, 3001));
		Assert.Equal(new[] { true, false }, Locks(4999, 3001));
		Assert.Equal(new[] { true, false }, Locks(5000, 3000));
		Assert.Equal(new[] { false, false }, Locks(5000, 3001));
	}

	[Fact]
	public void Return_shows_the_cover_and_loads_the_bedroom_3_8_s_later()
	{
		Play play = Choice(0, 0);
		Assert.False(Play.Drawn("perso-8"));
		// Return shows the cover within 0.3 s with one menu-son1 sound. There is still no load 3.7
		// s after the key, and the bedroom has loaded by 3.8 s.
		play.Run("key Return", "wait 0.3");
		Assert.True(Play.Drawn("perso-8"));
		Assert.Equal(1, Sounds("menu-son1"));
		play.Run("wait 3.4");
		Assert.DoesNotContain("Chambre", play.Text);
		Assert.Contains("Level loaded: Chambre", play.Run("wait 0.1").Text);
	}

	[Fact]
	public void The_arrow_pulses()
	{
		Play play = Menu().Run("wait 0.4");
		Transform arrow = Play.Object("fleche-menu").transform;
		// The scale is about 1.2 at 0.4 s and back to 1 at 0.8 s.
		Assert.Equal(1.2f, arrow.localScale.x, 2);
		play.Run("wait 0.4");
		Assert.Equal(1f, arrow.localScale.x, 2);
	}
}
