/*
 * Checks the flow from a new player through Slash, Menu, Option and Tutorial: scene changes, the
 * level file laid by the splash, ads, links, mute switches, font sizes, music fading and the back
 * button. Each scene load is followed by a frame, when the load happens. Printed output is
 * captured with Play.Said, and sounds with Play.Heard, which clears them after each call.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void Splash_lays_the_level_file_once_and_keeps_the_audio_from_the_menu_on()
	{
		Play.New();
		string saved = Path.Combine(Play.Folder, "Levelpass.xml");
		Assert.Equal(72, XDocument.Load(saved).Root.Elements().Count(e => e.Value == "0"));
		File.WriteAllText(saved, "<Levels><Level>3</Level></Levels>");
		// A second start with the file present leaves the file as written.
		Host.Start();
		Assert.Equal("<Levels><Level>3</Level></Levels>", File.ReadAllText(saved));
		Play.Do("press Slah_mainCode.Function_LoadGameplay", "frames 1", "press Menu_MainCode.Function_LoadScene Tutorial", "frames 1");
		Assert.Equal("Tutorial", Application.loadedLevelName);
		// Music and sound carry over between scenes without a second copy.
		Assert.Single(Engine.Objects, g => g.name == "Music(Clone)");
		Assert.Single(Engine.Objects, g => g.name == "Sound(Clone)");
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void Menu_opens_a_scene_with_the_click_and_shows_ads_unless_they_are_off()
	{
		// Taken before ToMenu, this manager outlives Play.New, so its count rises by the menu's
		// one interstitial.
		UM_AdManager ads = SA_Singleton<UM_AdManager>.instance;
		int shown = ads.InterstitialsShown;
		Play.ToMenu();
		Assert.True(ads.IsInited);
		// Play.New sets _adID to 0, so a positive id was set in this run.
		Assert.True(GoogleAdmobMainCode._adID > 0);
		Assert.Equal(GoogleAdmobMainCode._adID, ads.ShownBanner);
		Assert.Equal(shown + 1, ads.InterstitialsShown);
		Play.Heard();
		Play.Do("press Menu_MainCode.Function_LoadScene LevelSelection", "frames 1");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		Assert.Equal(new[] { "Button" }, Play.Heard());

		// With quangcao set to 1, the return to the menu prints no [ads].
		PlayerPrefs.SetInt("quangcao", 1);
		string said = Play.Said(() => Play.Do("press LevelSelection_maincode.Function_LoadScene Menu", "frames 1"));
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.DoesNotContain("[ads]", said);
	}

	[Fact]
	public void Menu_hands_the_link_to_the_browser_and_shares_it()
	{
		Play.ToMenu();
		string said = Play.Said(() => Play.Do("press Menu_MainCode.Function_OpenLink https://example.org/game", "press Menu_MainCode.Function_ShareFacebook https://example.org/game"));
		// The share text and the link are joined with no space.
		Assert.Contains("[browser] opens https://example.org/game", said);
		Assert.Contains("[share] Facebook: Play with me!https://example.org/game", said);
	}

	[Fact]
	public void Option_reads_and_switches_the_mute_of_music_and_sound_and_shows_panels()
	{
		Play.ToMenu();
		// Muted before Option opens, so Option must read the mute state from the AudioSources:
		// sound OFF, red 0.5.
		GameObject.Find("Sound(Clone)").GetComponent<AudioSource>().mute = true;
		Play.Do("press Menu_MainCode.Function_LoadScene Option", "frames 1");
		Assert.Equal("MUSIC:    ON", Play.Text("Button_Music").text);
		Assert.Equal("SOUND:    OFF", Play.Text("Button_Sound").text);
		Assert.Equal(0.5f, Play.Text("Button_Sound").color.r);

		Play.Do("press Option_MainCode.Function_ControlMusic", "press Option_MainCode.Function_ControlSound");
		Assert.True(GameObject.Find("Music(Clone)").GetComponent<AudioSource>().mute);
		Assert.False(GameObject.Find("Sound(Clone)").GetComponent<AudioSource>().mute);
		Assert.Equal("MUSIC:    OFF", Play.Text("Button_Music").text);
		Assert.Equal(0.5f, Play.Text("Button_Music").color.r);
		Assert.Equal("SOUND:    ON", Play.Text("Button_Sound").text);
		Assert.Equal(1f, Play.Text("Button_Sound").color.r);

		Play.Do("press Option_MainCode.Function_OpenScreen Panel_Info");
		Assert.NotNull(GameObject.Find("Panel_Info"));
		Play.Do("press Option_MainCode.Function_CloseScreen Panel_Info");
		Assert.Null(GameObject.Find("Panel_Info"));
	}

	[Fact]
	public void Option_reset_forgets_progress_and_the_splash_lays_a_fresh_level_file()
	{
		Play.ToMenu();
		string saved = Path.Combine(Play.Folder, "Levelpass.xml");
		// All levels set to 2, so 72 zeros afterwards show a freshly laid file.
		File.WriteAllText(saved, File.ReadAllText(saved).Replace("<Level>0</Level>", "<Level>2</Level>"));
		PlayerPrefs.SetInt("coin", 900);
		Play.Do("press Menu_MainCode.Function_LoadScene Option", "frames 1", "press Option_MainCode.Function_Reset", "frames 1");
		Assert.Equal("Slash", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("coin"));
		Assert.Equal(72, XDocument.Load(saved).Root.Elements().Count(e => e.Value == "0"));
		Assert.Null(GameObject.Find("Music(Clone)"));
	}

	[Fact]
	public void Tutorial_returns_to_the_named_scene_with_the_back_click()
	{
		Play.ToMenu();
		Play.Do("press Menu_MainCode.Function_LoadScene Tutorial", "frames 1");
		Play.Heard();
		Play.Do("press Tutorial.Function_OpenScreen Menu", "frames 1");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(new[] { "Buttonback" }, Play.Heard());
	}

	[Fact]
	public void Texts_are_sized_from_the_screen_height()
	{
		Play.ToMenu();
		// Integer division at a height of 720: 72 for the title, 22 for Share, 32 for the option
		// buttons and the tutorial text, 18 for the info text.
		Assert.Equal(Screen.height / 10, Play.Text("Text_Title").fontSize);
		Assert.Equal(Screen.height / 32, Play.Text("Button_Share").fontSize);
		Play.Do("press Menu_MainCode.Function_LoadScene Option", "frames 1");
		Assert.Equal(Screen.height / 22, Play.Text("Button_Music").fontSize);
		Assert.Equal(Screen.height / 40, Play.Get<Text_Option>().Info3.fontSize);
		Play.Do("press Option_MainCode.Function_LoadScene Tutorial", "frames 1");
		Assert.Equal(Screen.height / 22, Play.Text("Text_Tutorial").fontSize);
	}

	[Fact]
	public void Music_fades_in_a_gameplay_track()
	{
		Play.ToMenu();
		Module_SoundMainCode music = GameObject.Find("Music(Clone)").GetComponent<Module_SoundMainCode>();
		AudioSource source = music.GetComponent<AudioSource>();
		Play.Heard();
		music.Function_PlaySoundtrack();
		Assert.Contains(source.clip, music.soundtrack);
		Assert.Equal(new[] { source.clip.name }, Play.Heard());
		Play.Do("frames 10");
		// 0.2 at ten frames and 1 at seventy, consistent with a rise of 0.02 a frame from 0,
		// capped at 1.
		Assert.Equal(0.2f, source.volume, 3);
		Play.Do("frames 60");
		Assert.Equal(1f, source.volume, 3);
	}

	[Fact]
	public void Back_button_shows_in_other_scenes_and_returns_to_its_own()
	{
		Play.ToMenu();
		Play.Do("press Menu_MainCode.Function_LoadScene Tutorial", "frames 1", "press WP8NativePreviewBackButton.Create");
		// The button draws nothing in the scene where it was created.
		Assert.Empty(Engine.GuiButtons);
		Play.Do("press Tutorial.Function_OpenScreen Menu", "frames 1");
		Assert.Equal(new[] { "Back (1136, 24, 120, 48)" }, Engine.GuiButtons);
		// The button spans x 1136 to 1256 and y 24 to 72: (100, 30) misses, and (1150, 30) hits
		// and loads Tutorial.
		Play.Do("click 100 30");
		Assert.Equal("Menu", Application.loadedLevelName);
		Play.Do("click 1150 30", "frames 1");
		Assert.Equal("Tutorial", Application.loadedLevelName);
	}
}
