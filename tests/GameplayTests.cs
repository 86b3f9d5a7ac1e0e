/*
 * Drives the Gameplay scene as a player would, through the Play helpers' text commands, and checks
 * objects, texts, sprites, sounds and saved data after each step. Most tests start from a new
 * player through ToGameplay. Until advances the game one frame at a time while polling a
 * condition. Shoot builds on it to steer the sight with held direction buttons and fire. Kill
 * repeats Shoot on one zombie until it is gone, and KillAll kills zombies until the game's own
 * count of dead zombies reaches three.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameplayTests
{
	/// <summary>
	/// Looked up on each use, so it finds the sight of whichever scene is loaded now.
	/// </summary>
	static GameObject Gun => GameObject.Find("Gun");
	/// <summary>
	/// Kept in Engine.Objects order; a test that skips the zombies it has already checked relies on
	/// this order.
	/// </summary>
	static ZombieMove[] Zombies => Engine.Objects.Select(g => g.GetComponent<ZombieMove>()).Where(z => z != null).ToArray();

	/// <summary>From a new player: level 1 (or the level tapped), the first gun bought or gun buys.</summary>
	static void ToGameplay(int gun = 0)
	{
		Play.ToShop();
		// Each press steps the shop on by one gun, so gun 1 gives the second gun.
		for (int i = 0; i < gun; i++)
			Play.Do("press Shop_MainCode.Function_ShowGunNext");
		// The closing frame lets the load happen, since Application.LoadLevel only records the
		// name and the scene is loaded at the end of the frame.
		Play.Do("press Shop_MainCode.Function_BuyGun", "press Shop_MainCode.Function_BuyGun", "press Shop_MainCode.Function_LoadScene Gameplay", "frames 1");
	}

	static void Until(Func<bool> done, int frames = 6000)
	{
		// The condition is checked before any frame, so one already met costs no frame; if it is
		// still unmet after frames steps, the assertion fails the test instead of letting it spin.
		bool met = done();
		for (int i = 0; i < frames && !met; i++)
		{
			Play.Do("frames 1");
			met = done();
		}
		Assert.True(met);
	}

	/// <summary>Moves the sight with the four buttons until it is on the point, then shoots.</summary>
	static void Shoot(Func<Vector3> point)
	{
		// Waits for the last shot's shake, an iTween on the gun, to end before the sight is
		// measured.
		Until(() => Gun.GetComponent<iTween>() == null);
		// A missing slot gives null through ?., which also counts as not loaded, so guns with
		// fewer than 15 slots work; if no slot is loaded, the test waits for the reload.
		if (Enumerable.Range(1, 15).All(i => GameObject.Find("Bullet_" + i)?.GetComponent<Image>().sprite.name != "bullet on"))
			Until(() => Play.Sprite("Bullet_1") == "bullet on");
		// Closes the horizontal gap first while it exceeds 0.2, then the vertical one; point is
		// re-read each time because the zombie keeps walking.
		for (int tries = 0; tries < 500; tries++)
		{
			Vector3 way = point() - Gun.transform.position;
			bool across = Math.Abs(way.x) > 0.2f;
			if (!across && Math.Abs(way.y) <= 0.2f)
				break;
			string button = across ? (way.x < 0 ? "Left" : "Right") : (way.y < 0 ? "Down" : "Up");
			Play.Do("press Gameplay_MainCode.Function_ControlMove" + button + "_on");
			// The sight speeds up the longer a button is held, so the button is released once the
			// gap is within 0.8, or after 200 frames, and the outer loop measures again.
			for (int held = 0; held < 200 && Math.Abs(across ? (point() - Gun.transform.position).x : (point() - Gun.transform.position).y) > 0.8f; held++)
				Play.Do("frames 1");
			Play.Do("press Gameplay_MainCode.Function_ControlMove" + button + "_off");
		}
		// Fires even if the 500 tries run out.
		Play.Do("press Gameplay_MainCode.Function_Shot");
	}

	static void Kill(ZombieMove zombie, bool head)
	{
		// The loop ends when the zombie is either deactivated or removed. Head shots aim 1.5 above
		// the position; a body hit from the first gun takes 50 of 100, so a body kill needs two
		// hits.
		while (zombie.gameObject.activeInHierarchy && Engine.Objects.Contains(zombie.gameObject))
			Shoot(() => zombie.transform.position + new Vector3(0, head ? 1.5f : 0));
	}

	static void KillAll(Func<int, bool> head)
	{
		// killed counts the kills made here and is passed to head, so killed => killed == 0 makes
		// only the first kill a headshot.
		for (int killed = 0; Control_Gun._numZombieDie < 3; killed++)
		{
			Until(() => Zombies.Length > 0);
			// Zombies start 36 out on either side, so the one nearest x = 0 has walked furthest.
			Kill(Zombies.OrderBy(z => Math.Abs(z.transform.position.x)).First(), head(killed));
		}
	}

	[Fact]
	public void A_level_starts_with_its_map_zombies_gun_bullets_and_texts()
	{
		ToGameplay();
		Assert.Equal(new Vector3(0, -8), GameObject.Find("Level_1(Clone)").transform.position);
		Assert.Equal("0/3", Play.Text("Image_skull").text);
		Assert.Equal("0", Play.Text("Image_skullHeadShot").text);
		Assert.Equal("4000", Play.Text("Image_Coin").text);
		Assert.Equal("LEVEL 1", Play.Text("Text_Level").text);
		Assert.Equal("Hunter", Play.Text("Text_NameGun").text);
		Assert.Equal("gun1", Play.Sprite("Image_IconGun"));
		Assert.Equal("tam ngam1", GameObject.Find("Focus").GetComponent<SpriteRenderer>().sprite.name);
		Assert.NotNull(GameObject.Find("Bullet_5"));
		Assert.Null(GameObject.Find("Bullet_6"));
		Assert.Matches("^BG[1-5]$", GameObject.Find("BG").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Matches("^soundtrack[1-3]$", Play.Heard().Last());
		// Integer division of the screen height: at 720, the level text gets 36 and the end text
		// 72.
		Assert.Equal(Screen.height / 20, Play.Text("Text_Level").fontSize);
		Assert.Equal(Screen.height / 10, Play.Get<Text_gameplay>()._end1.fontSize);
		Assert.Empty(Engine.Errors);

		// ToGameplay passes through the menu, which has already shown an interstitial; five
		// restarts must add exactly one more.
		int shown = SA_Singleton<UM_AdManager>.instance.InterstitialsShown;
		for (int start = 0; start < 5; start++)
			Play.Do("press Gameplay_MainCode.Function_LoadScene Gameplay", "frames 1");
		Assert.Equal(shown + 1, SA_Singleton<UM_AdManager>.instance.InterstitialsShown);
	}

	[Fact]
	public void Zombies_spawn_one_at_a_time_at_the_two_points_and_walk_to_the_house()
	{
		ToGameplay();
		int spawned = 0;
		Until(() =>
		{
			// Skip(spawned) gives the first zombie not yet checked, so each one is checked as it
			// appears.
			ZombieMove zombie = Zombies.Skip(spawned).FirstOrDefault();
			if (zombie == null)
				return false;
			float x = zombie.transform.position.x;
			Assert.Equal(36, Math.Abs(x));
			Assert.Equal(100, zombie._heart);
			// This frame comes on top of Until's own, so the zombie has already turned and taken a
			// step: y rotation 180 on the right, 0 on the left.
			Play.Do("frames 1");
			Assert.Equal(x > 0 ? 180 : 0, zombie.transform.eulerAngles.y);
			Assert.InRange(zombie._Speed, 1f, 3.2f);
			Assert.True(Math.Abs(zombie.transform.position.x) < 36);
			return ++spawned == 3;
		});
		Play.Do("frames 300");
		Assert.Equal(3, Play.Get<Gameplay_LoadData>()._numZombieSTT);
		Assert.Equal(3, Zombies.Length);
	}

	[Fact]
	public void The_sight_moves_faster_the_longer_a_button_is_held_pans_the_background_and_stays_in_bounds()
	{
		ToGameplay();
		Play.Do("press Gameplay_MainCode.Function_ControlMoveLeft_on", "frames 14");
		// The sight covers first in 14 frames and more than that in the next 15, which holds only
		// if it speeds up while held.
		float first = -Gun.transform.position.x;
		Play.Do("frames 15");
		Assert.True(-Gun.transform.position.x - first > first);
		Assert.True(GameObject.Find("BG").transform.position.x > 0);
		// 600 more frames reach the left bound, -40 to -38; upward, the bound is 6 to 8.
		Play.Do("frames 600", "press Gameplay_MainCode.Function_ControlMoveLeft_off");
		Assert.InRange(Gun.transform.position.x, -40, -38);
		Play.Do("press Gameplay_MainCode.Function_ControlMoveUp_on", "frames 600", "press Gameplay_MainCode.Function_ControlMoveUp_off");
		Assert.InRange(Gun.transform.position.y, 6, 8);
		Assert.True(GameObject.Find("BG").transform.position.y < 0);
	}

	[Fact]
	public void A_shot_spends_a_bullet_fires_and_shakes_and_an_empty_clip_reloads_after_the_guns_time()
	{
		ToGameplay(1);
		Play.Heard();
		Play.Do("press Gameplay_MainCode.Function_Shot");
		Assert.Equal("bullet off", Play.Sprite("Bullet_1"));
		Assert.Equal("bullet on", Play.Sprite("Bullet_2"));
		Assert.NotNull(GameObject.Find("Fire(Clone)"));
		Assert.True(GameObject.Find("Shot").GetComponent<CircleCollider2D>().enabled);
		Assert.NotNull(Gun.GetComponent<iTween>());
		Assert.Equal(new[] { "soundGun2" }, Play.Heard());
		Play.Do("frames 1");
		Assert.False(GameObject.Find("Shot").GetComponent<CircleCollider2D>().enabled);
		Play.Do("frames 60");
		Assert.Equal(new Vector3(0, -2), Gun.transform.position);

		// Shots 2 to 6 empty the six-bullet clip, so the next press reloads instead of firing.
		for (int shot = 2; shot <= 6; shot++)
			Play.Do("press Gameplay_MainCode.Function_Shot");
		Play.Heard();
		Play.Do("press Gameplay_MainCode.Function_Shot");
		Assert.Equal(new[] { "reloadgun" }, Play.Heard());
		// The reload ends between 105 and 115 frames.
		Play.Do("frames 105");
		Assert.Equal("bullet off", Play.Sprite("Bullet_1"));
		Play.Do("frames 10");
		Assert.Equal("bullet on", Play.Sprite("Bullet_6"));
		Assert.Equal(new[] { "reload2" }, Play.Heard());

		// ReSet leaves a full clip alone; after one shot it turns the bullets off and reloads
		// within the same 115 frames.
		Play.Do("press Gameplay_MainCode.Function_ReSet");
		Assert.Equal("bullet on", Play.Sprite("Bullet_1"));
		Play.Do("press Gameplay_MainCode.Function_Shot", "press Gameplay_MainCode.Function_ReSet");
		Assert.Equal("bullet off", Play.Sprite("Bullet_6"));
		Play.Do("frames 115");
		Assert.Equal("bullet on", Play.Sprite("Bullet_1"));
	}

	[Fact]
	public void A_hit_takes_the_guns_power_and_a_kill_counts_pays_and_bloods_the_lens_and_a_headshot_kills_at_once()
	{
		ToGameplay();
		Until(() => Zombies.Length > 0);
		ZombieMove zombie = Zombies[0];
		Shoot(() => zombie.transform.position);
		// A body hit takes half; blood shows at the hit, but the lens blood comes only with a
		// kill, which pays 10 coins.
		Assert.Equal(50, zombie._heart);
		Assert.NotNull(GameObject.Find("Blood(Clone)"));
		Assert.Null(GameObject.Find("Image_Blood"));
		Kill(zombie, false);
		Assert.NotNull(GameObject.Find("Die(Clone)"));
		Assert.Equal("1/3", Play.Text("Image_skull").text);
		Assert.Equal("4010", Play.Text("Image_Coin").text);
		Assert.NotNull(GameObject.Find("Image_Blood"));
		Play.Do("press Module_Hide.Function_Hide");
		Assert.Null(GameObject.Find("Image_Blood"));

		Until(() => Zombies.Length > 0);
		Kill(Zombies[0], true);
		Assert.Equal("2/3", Play.Text("Image_skull").text);
		Assert.Equal("1", Play.Text("Image_skullHeadShot").text);
		Assert.NotNull(GameObject.Find("HeadShot(Clone)"));
		Play.Do("press Module_Destroy.Function_Destroy");
		Assert.Null(GameObject.Find("HeadShot(Clone)"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void An_alarm_goes_on_when_a_zombie_enters_its_side_and_off_when_those_are_killed()
	{
		ToGameplay();
		Until(() => Alam_Left._numZombieLeft + Alam_Right._numZombieRight > 0);
		bool left = Alam_Left._numZombieLeft > 0;
		string light = "Image_alarm_" + (left ? "Left" : "Right");
		Assert.True(GameObject.Find(light).GetComponent<Animator>().enabled);
		while ((left ? Alam_Left._numZombieLeft : Alam_Right._numZombieRight) > 0)
			Kill(Zombies.Where(z => z.transform.position.x < 0 == left).OrderBy(z => Math.Abs(z.transform.position.x)).First(), true);
		Assert.False(GameObject.Find(light).GetComponent<Animator>().enabled);
		Assert.Equal("alarm off", Play.Sprite(light));
		Play.Heard();
		Play.Do("press AlamSound.Function_SoundAlam");
		Assert.Equal(new[] { "soundAlam" }, Play.Heard());
	}

	[Fact]
	public void The_shared_alarm_script_counts_only_zombies_out_of_its_side()
	{
		// A hand-built scene: an Alam_Left zone of radius 2, an untagged stone, and a zombie
		// tagged zom placed 9 to the right, outside the zone.
		Engine.Reset();
		GameObject stone = null, zombie = null;
		Engine.Build(() =>
		{
			foreach (string side in new[] { "Left", "Right" })
			{
				GameObject light = new GameObject("Image_alarm_" + side);
				light.AddComponent<Animator>();
				light.AddComponent<Image>();
			}
			GameObject zone = new GameObject("Alam_Left");
			zone.AddComponent<CircleCollider2D>().radius = 2;
			zone.AddComponent<Alam_maincode>();
			stone = new GameObject("Stone");
			stone.AddComponent<CircleCollider2D>();
			zombie = new GameObject("Zombie") { tag = "zom" };
			zombie.AddComponent<CircleCollider2D>();
			zombie.transform.position = new Vector3(9, 0, 0);
		});
		Engine.Frame();
		// The stone leaves the zone's reach a frame before the zombie moves to its centre; the
		// left light must then be on, so the stone's move must not cancel the zombie's entry.
		stone.transform.position = new Vector3(-9, 0, 0);
		Engine.Frame();
		zombie.transform.position = new Vector3(0, 0, 0);
		Engine.Frame();
		Engine.Frame();
		Assert.True(GameObject.Find("Image_alarm_Left").GetComponent<Animator>().enabled);
	}

	[Fact]
	public void Winning_with_headshots_saves_three_stars_shows_the_medals_and_unlocks_the_next_level()
	{
		ToGameplay();
		KillAll(killed => true);
		Assert.Equal("3", XDocument.Load(Path.Combine(Play.Folder, "Levelpass.xml")).Root.Elements().First().Value);
		Assert.Equal(4030, PlayerPrefs.GetInt("coin"));
		// The win screen appears 121 frames after the last kill, not at once.
		Assert.Null(GameObject.Find("Screen_Win"));
		Play.Do("frames 121");
		Assert.NotNull(GameObject.Find("Screen_Win"));
		Assert.Equal("LEVEL 1", Play.Text("Win_Text_Level").text);
		Assert.Equal("3/3", Play.Text("Win_Image_skull").text);
		Assert.Equal("3", Play.Text("Win_Image_skullHeadShot").text);
		Assert.Equal("4030", Play.Text("Win_Image_Coin").text);
		Assert.All(new[] { 1, 2, 3 }, m => Assert.Equal(1f, GameObject.Find("Image_Madel_" + m).GetComponent<Image>().color.r));

		Play.Do("press Gameplay_MainCode.Function_NextLevel Gameplay", "frames 1");
		Assert.Equal("LEVEL 2", Play.Text("Text_Level").text);
		Play.Do("press Gameplay_MainCode.Function_LoadScene LevelSelection", "frames 1");
		Assert.Equal("stars3", Play.Sprite("Level_1"));
		Assert.Equal(GameObject.Find("Level_2").transform.position, GameObject.Find("ChooseLevel").transform.position);
	}

	[Fact]
	public void Stars_follow_the_share_of_headshots()
	{
		ToGameplay();
		// Stars follow headshots among three kills: none gives 1 and one gives 2; a later round
		// with none keeps the saved 2.
		KillAll(killed => false);
		Play.Do("frames 121");
		Assert.Equal("1", XDocument.Load(Path.Combine(Play.Folder, "Levelpass.xml")).Root.Elements().First().Value);
		Assert.Equal(0.3f, GameObject.Find("Image_Madel_2").GetComponent<Image>().color.r);

		Play.Do("press Gameplay_MainCode.Function_LoadScene Gameplay", "frames 1");
		KillAll(killed => killed == 0);
		Play.Do("frames 121");
		Assert.Equal("2", XDocument.Load(Path.Combine(Play.Folder, "Levelpass.xml")).Root.Elements().First().Value);
		Assert.Equal(1f, GameObject.Find("Image_Madel_2").GetComponent<Image>().color.r);
		Assert.Equal(0.3f, GameObject.Find("Image_Madel_3").GetComponent<Image>().color.r);

		Play.Do("press Gameplay_MainCode.Function_LoadScene Gameplay", "frames 1");
		KillAll(killed => false);
		Play.Do("frames 121");
		Assert.Equal("2", XDocument.Load(Path.Combine(Play.Folder, "Levelpass.xml")).Root.Elements().First().Value);
	}

	[Fact]
	public void After_the_last_level_the_next_level_button_shows_the_end()
	{
		// Levels 1 to 71 are passed with one star each, so level 72 is open.
		Play.ToLevels(Enumerable.Repeat(1, 71).ToArray());
		Play.Do("press LevelSelection_maincode.Function_Back", "press LevelButton.Function_ClickButton Level_18", "frames 1",
			"press Shop_MainCode.Function_BuyGun", "press Shop_MainCode.Function_LoadScene Gameplay", "frames 1");
		Assert.Equal("LEVEL 72", Play.Text("Text_Level").text);
		Play.Do("press Gameplay_MainCode.Function_NextLevel Gameplay", "frames 1");
		Assert.NotNull(GameObject.Find("Screen_End"));
		Assert.Equal("Gameplay", Application.loadedLevelName);
	}

	[Fact]
	public void A_zombie_at_the_house_breaks_it_and_the_round_is_lost()
	{
		ToGameplay();
		Play.Do("press Gameplay_MainCode.Function_ControlMoveRight_on", "frames 30", "press Gameplay_MainCode.Function_ControlMoveRight_off");
		Until(() => Gameplay_MainCode._Lose);
		Play.Heard();
		// After the loss, the sight goes to the house; the house breaks between 119 and 121 frames
		// later.
		Until(() => Gun.transform.position == GameObject.Find("House").transform.position, 120);
		Play.Do("frames 119");
		Assert.Equal("house", GameObject.Find("House").GetComponent<SpriteRenderer>().sprite.name);
		Play.Do("frames 2");
		Assert.Equal("house broken", GameObject.Find("House").GetComponent<SpriteRenderer>().sprite.name);
		Play.Do("frames 300");
		Assert.Single(Play.Heard(), "breaking");
		Assert.NotNull(GameObject.Find("Screen_Lose"));
		Play.Do("press Gameplay_MainCode.Function_CloseScrene Screen_Lose");
		Assert.Null(GameObject.Find("Screen_Lose"));
		Assert.Null(GameObject.Find("Image_alarm_Left"));
		Assert.Null(GameObject.Find("Image_alarm_Right"));
		Assert.Equal(4000, PlayerPrefs.GetInt("coin"));
	}

	[Fact]
	public void Pause_stops_time_switches_music_and_sound_and_resumes()
	{
		ToGameplay();
		Until(() => Zombies.Length > 0);
		Play.Do("press Gameplay_MainCode.Function__ShowScreenPause");
		// With timeScale at 0, the zombie keeps its place.
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("MUSIC:    ON", Play.Text("Button_Music").text);
		Vector3 at = Zombies[0].transform.position;
		Play.Do("frames 60");
		Assert.Equal(at, Zombies[0].transform.position);
		Play.Do("press Gameplay_MainCode.Function_ControlMusic", "press Gameplay_MainCode.Function_ControlSound");
		Assert.Equal("MUSIC:    OFF", Play.Text("Button_Music").text);
		Assert.Equal("SOUND:    OFF", Play.Text("Button_Sound").text);
		Assert.True(GameObject.Find("Sound(Clone)").GetComponent<AudioSource>().mute);
		Play.Do("press Gameplay_MainCode.Function_CloseScrene Screen_Pause", "frames 1");
		Assert.Equal(1, Time.timeScale);
		Assert.NotEqual(at, Zombies[0].transform.position);

		Play.Do("press Gameplay_MainCode.MusicMenu");
		Assert.Equal("soundtrackMenu", GameObject.Find("Music(Clone)").GetComponent<AudioSource>().clip.name);
		Play.Do("press Gameplay_MainCode.Function_LoadScene Menu", "frames 1");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void Effects_go_after_their_time()
	{
		ToGameplay();
		// The fire effect lasts over 16 frames and under 18.
		Play.Do("press Gameplay_MainCode.Function_Shot", "frames 16");
		Assert.NotNull(GameObject.Find("Fire(Clone)"));
		Play.Do("frames 2");
		Assert.Null(GameObject.Find("Fire(Clone)"));
	}
}
