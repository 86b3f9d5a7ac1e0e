// The scenes and prefabs as the Unity editor would have saved them, laid out in code: the objects
// the scripts look up by name, their components and every Inspector field. The art and the sounds
// are missing: sprites and clips are blank ones named after what they show or play.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
	static GameObject music, sound, fire, blood, die, headshot;

	public static void Register()
	{
		Engine.Build(() =>
		{
			music = Engine.Prefab(SoundHolder("Music"));
			sound = Engine.Prefab(SoundHolder("Sound"));
			fire = Engine.Prefab(Effect("Fire", 0.3f));
			blood = Engine.Prefab(Effect("Blood", 0.5f));
			die = Engine.Prefab(Effect("Die", 1f));
			headshot = Engine.Prefab(Effect("HeadShot", 1f));
			headshot.AddComponent<Module_Destroy>();
			for (int n = 1; n <= 72; n++)
			{
				GameObject map = Obj("Level_" + n);
				map.AddComponent<SpriteRenderer>().sprite = new Sprite("Level_" + n);
				Resources.Register("Prefabs/Levels/Level_" + n, map);
			}
			Resources.Register("Prefabs/Character/Zombie", Zombie("Zombie", 2, 10));
			Resources.Register("Prefabs/Character/Zombie_Fast", Zombie("Zombie_Fast", 3, 15));
			Resources.Register("Prefabs/Character/Zombie_Big", Zombie("Zombie_Big", 1.2f, 30));
		});
		SceneManager.Register("Slash", Slash);
		SceneManager.Register("Menu", Menu);
		SceneManager.Register("Option", Option);
		SceneManager.Register("Tutorial", TutorialScene);
		SceneManager.Register("LevelSelection", LevelSelection);
		SceneManager.Register("Shop", Shop);
		SceneManager.Register("Gameplay", Gameplay);
	}

	static void Slash()
	{
		Slah_mainCode code = Obj("Code").AddComponent<Slah_mainCode>();
		code._preMusic = music;
		code._preSound = sound;
		code._levelData = Data("Levelpass");
		Txt("Text_Tap", null, "TAP TO START");
	}

	static void Menu()
	{
		GameObject code = Obj("Code");
		code.AddComponent<Menu_MainCode>();
		code.AddComponent<GoogleAdmobMainCode>();
		Text_Menu texts = code.AddComponent<Text_Menu>();
		texts._text1 = Txt("Text_Title", null, "SNIPER");
		texts._text2 = Label(Obj("Button_Play"), "PLAY");
		texts._text3 = Label(Obj("Button_Option"), "OPTION");
		texts._text4 = Label(Obj("Button_Tutorial"), "TUTORIAL");
		texts._text5 = Label(Obj("Button_Rate"), "RATE");
		texts._text6 = Label(Obj("Button_Share"), "SHARE");
	}

	static void Option()
	{
		GameObject code = Obj("Code");
		code.AddComponent<Option_MainCode>();
		Text_Option texts = code.AddComponent<Text_Option>();
		texts._text1 = Txt("Text_Title", null, "OPTION");
		texts._text2 = Label(Obj("Button_Music"));
		texts._text3 = Label(Obj("Button_Sound"));
		texts._text4 = Label(Obj("Button_Reset"), "RESET");
		texts._text5 = Label(Obj("Button_Info"), "INFO");
		Fill(texts, Obj("Panel_Info", active: false), "Info", "INFO", "Move the sight with the arrows", "Shoot before they reach the house", "CLOSE");
		Fill(texts, Obj("Panel_Reset", active: false), "Lost", "RESET", "All progress will be lost", "YES");
	}

	static void TutorialScene()
	{
		Obj("Code").AddComponent<Tutorial>()._text1 = Txt("Text_Tutorial", null, "Move the sight with the four arrows and shoot the zombies before they reach the house. A shot on the head kills at once.");
	}

	static void LevelSelection()
	{
		LevelSelection_maincode code = Obj("Code").AddComponent<LevelSelection_maincode>();
		code._levelGroup = Obj("Levels");
		for (int a = 1; a <= 18; a++)
		{
			GameObject button = Obj("Level_" + a, code._levelGroup, (a - 1) % 6 * 3 - 7.5f, 4 - (a - 1) / 6 * 3);
			button.AddComponent<Image>();
			button.AddComponent<LevelButton>();
			Label(button);
		}
		code._spriteNotPass = new Sprite("stars0");
		code._spritePass1 = new Sprite("stars1");
		code._spritePass2 = new Sprite("stars2");
		code._spritePass3 = new Sprite("stars3");
		code._ChooseLevel = Obj("ChooseLevel");
		code._totalPage = 4;
		code._imagePage = Enumerable.Range(1, 4).Select(p => new Sprite("page" + p)).ToArray();
		Obj("Image_page").AddComponent<Image>().sprite = code._imagePage[0];
		Text_Selection texts = code.gameObject.AddComponent<Text_Selection>();
		texts._text1 = Txt("Text_Title", null, "SELECT LEVEL");
		texts._text2 = Label(Obj("Button_Back"), "BACK");
	}

	static void Shop()
	{
		GameObject code = Obj("Code");
		Shop_MainCode shop = code.AddComponent<Shop_MainCode>();
		shop._dataGunInfo = Data("GunInfo");
		for (int i = 0; i < 9; i++)
		{
			shop._iconGun[i] = new Sprite("gun" + (i + 1));
			shop._iconGunForCus[i] = new Sprite("tam ngam" + (i + 1));
			shop._iconStar[i] = new Sprite("gun stars" + (i + 1));
		}
		shop._showGun = Obj("ShowGun");
		foreach (string image in new[] { "Image_Gun", "Image_Focus", "Image_Star" })
			Obj(image, shop._showGun).AddComponent<Image>();
		shop._colorEquip = new Color(1, 0.8f, 0);
		shop._colorEuiped = new Color(0.5f, 0.5f, 0.5f);
		GameObject buy = Obj("Button_Buy");
		buy.AddComponent<Image>();
		Text_Shop texts = code.AddComponent<Text_Shop>();
		texts._text1 = Txt("Text_Name", shop._showGun);
		texts._text2 = Label(Obj("Coin"));
		texts._text3 = Label(buy);
		texts._text4 = Txt("Text_Power", shop._showGun);
		texts._text5 = Txt("Text_Reload", shop._showGun);
		texts._text6 = Txt("Text_Capacity", shop._showGun);
		texts._text7 = Txt("Text_Stability", shop._showGun);
		texts._text8 = Txt("Text_Title", null, "SHOP");
		texts._text9 = Label(Obj("Button_Play"), "PLAY");
		shop._screenRequiestMoney = Obj("Screen_RequestMoney", active: false);
		Fill(texts, shop._screenRequiestMoney, "_reText", "NOT ENOUGH COINS", "Buy more coins?", "OK");
		Fill(texts, Obj("Screen_BuyCoins", active: false), "_buyText", "COIN PACKS", "PACK 1", "PACK 2", "PACK 3", "BUY", "BUY", "BUY", "CLOSE");
		shop.ScreenToBuyWeapon = Obj("Screen_BuyWeapon", active: false);
		Fill(texts, shop.ScreenToBuyWeapon, "_Cb", "NO GUN", "Buy a gun to play");
		code.AddComponent<Inapppuchars>().InAppProducts = new[] { "getcoins20000", "getcoins45000", "getcoins110000" }
			.Select(pack => new UM_InAppProduct { id = "com.calrenor.snipervsbabies." + pack }).ToList();
		code.AddComponent<IPA_MainCode>();
	}

	static void Gameplay()
	{
		GameObject code = Obj("Code");
		Gameplay_LoadData data = code.AddComponent<Gameplay_LoadData>();
		data._xmldata = Data("Zombies");
		data._bloodInLen = Obj("Image_Blood", active: false);
		data._bloodInLen.AddComponent<Image>().sprite = new Sprite("blood on lens");
		data._bloodInLen.AddComponent<Module_Hide>();
		Gameplay_MainCode play = code.AddComponent<Gameplay_MainCode>();
		play._fireGun = fire;
		play._bulletOn = new Sprite("bullet on");
		play._bulletOff = new Sprite("bullet off");
		play._BulletOffColorOn = new Color(1, 1, 1);
		play._BulletOffColorOff = new Color(1, 1, 1, 0.3f);
		for (int i = 0; i < 15; i++)
		{
			play._bulletGroup[i] = Obj("Bullet_" + (i + 1));
			play._bulletGroup[i].AddComponent<Image>().sprite = play._bulletOn;
		}
		Obj("BG").AddComponent<SpriteRenderer>();
		Obj("Image_IconGun").AddComponent<Image>();
		GameObject house = Obj("House", null, 0, -2);
		house.AddComponent<SpriteRenderer>().sprite = new Sprite("house");
		house.AddComponent<CircleCollider2D>().radius = 2;
		Obj("Born_1", null, -36, -2);
		Obj("Born_2", null, 36, -2);
		GameObject gun = Obj("Gun");
		Control_Gun control = gun.AddComponent<Control_Gun>();
		control._setSpeed = 3;
		control._offHouse = new Sprite("house broken");
		control._ghost = Obj("Ghost", active: false);
		gun.AddComponent<Module_Shake>();
		Obj("Focus", gun).AddComponent<SpriteRenderer>();
		CircleCollider2D shot = Obj("Shot", gun).AddComponent<CircleCollider2D>();
		shot.radius = 0.2f;
		shot.enabled = false;
		Obj("headshot", gun, 0, 1);
		foreach (string side in new[] { "Left", "Right" })
		{
			GameObject light = Obj("Image_alarm_" + side);
			light.AddComponent<Animator>().enabled = false;
			light.AddComponent<Image>().sprite = new Sprite("alarm off");
			light.AddComponent<AlamSound>();
			GameObject zone = Obj("Alam_" + side, null, side == "Left" ? -12 : 12, -2);
			zone.AddComponent<CircleCollider2D>().radius = 2;
			if (side == "Left")
			{
				Alam_Left alarm = zone.AddComponent<Alam_Left>();
				alarm._alamAnimation = light;
				alarm._offAlam = new Sprite("alarm off");
			}
			else
			{
				Alam_Right alarm = zone.AddComponent<Alam_Right>();
				alarm._alamAnimation = light;
				alarm._offAlam = new Sprite("alarm off");
			}
		}
		Text_gameplay texts = code.AddComponent<Text_gameplay>();
		texts._text1 = Txt("Text_Level", null);
		texts._text2 = Label(Obj("Button_Reload"), "RELOAD");
		texts._sText1 = Label(Obj("Image_skull"));
		texts._sText2 = Label(Obj("Image_skullHeadShot"));
		texts._sText3 = Label(Obj("Image_Coin"));
		texts._sText4 = Label(Obj("Button_Shot"), "SHOOT");
		texts._nameGun = Txt("Text_NameGun", null);
		play._screenPause = Obj("Screen_Pause", active: false);
		texts._pause2 = Label(Obj("Button_Music", play._screenPause));
		texts._pause3 = Label(Obj("Button_Sound", play._screenPause));
		Fill(texts, play._screenPause, "_pause", "PAUSE", "RESUME", "MENU", "LEVELS");
		play._screenWin = Obj("Screen_Win", active: false);
		texts._win2 = Txt("Win_Text_Level", play._screenWin);
		texts._win3 = Label(Obj("Win_Image_skull", play._screenWin));
		texts._win4 = Label(Obj("Win_Image_skullHeadShot", play._screenWin));
		texts._win5 = Label(Obj("Win_Image_Coin", play._screenWin));
		for (int m = 1; m <= 3; m++)
			Obj("Image_Madel_" + m, play._screenWin).AddComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f);
		Fill(texts, play._screenWin, "_win", "YOU WIN", "MENU", "REPLAY", "NEXT");
		play._screenLose = Obj("Screen_Lose", active: false);
		Fill(texts, play._screenLose, "_lose", "YOU LOSE", "MENU", "REPLAY", "SHOP");
		play._screenTheEndGame = Obj("Screen_End", active: false);
		Fill(texts, play._screenTheEndGame, "_end", "THE END", "You saved the house from every zombie", "Thanks for playing", "MENU", "LEVELS");
	}

	static GameObject SoundHolder(string name)
	{
		GameObject holder = Obj(name);
		holder.AddComponent<AudioSource>();
		Module_SoundMainCode clips = holder.AddComponent<Module_SoundMainCode>();
		foreach (FieldInfo field in typeof(Module_SoundMainCode).GetFields())
			if (field.GetValue(clips) is AudioClip[] many)
				for (int i = 0; i < many.Length; i++)
					many[i] = new AudioClip(field.Name.TrimStart('_') + (i + 1));
			else if (field.FieldType == typeof(AudioClip))
				field.SetValue(clips, new AudioClip(field.Name.TrimStart('_')));
		return holder;
	}

	static GameObject Effect(string name, float time)
	{
		GameObject effect = Obj(name);
		effect.AddComponent<SpriteRenderer>().sprite = new Sprite(name);
		effect.AddComponent<Modele_TimeLife>()._setTime = time;
		return effect;
	}

	static GameObject Zombie(string name, float speed, int coins)
	{
		GameObject zombie = Obj(name);
		zombie.tag = "zom";
		zombie.AddComponent<SpriteRenderer>().sprite = new Sprite(name);
		zombie.AddComponent<CircleCollider2D>().radius = 1;
		ZombieMove move = zombie.AddComponent<ZombieMove>();
		move._Speed = speed;
		move._coinZombie = coins;
		move._blood = blood;
		move._preDie = die;
		GameObject head = Obj("Head", zombie, 0, 1.5f);
		head.AddComponent<CircleCollider2D>().radius = 0.4f;
		head.AddComponent<Headshot>()._preHeadShot = headshot;
		return zombie;
	}

	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, bool active = true)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent?.transform;
		g.transform.position = new Vector3(x, y);
		g.SetActive(active);
		return g;
	}

	static Text Txt(string name, GameObject parent, string text = "")
	{
		Text t = Obj(name, parent).AddComponent<Text>();
		t.text = text;
		return t;
	}

	/// <summary>A label: the object's child named Text.</summary>
	static Text Label(GameObject owner, string text = "") => Txt("Text", owner, text);

	/// <summary>Wires the Text fields that start with prefix and are still empty, in order, to new texts under parent.</summary>
	static void Fill(Component texts, GameObject parent, string prefix, params string[] captions)
	{
		int i = 0;
		foreach (FieldInfo field in texts.GetType().GetFields().Where(f => f.Name.StartsWith(prefix) && f.GetValue(texts) == null))
			field.SetValue(texts, Txt(field.Name, parent, i < captions.Length ? captions[i++] : ""));
	}

	static TextAsset Data(string name)
	{
		using StreamReader reader = new StreamReader(typeof(Scenes).Assembly.GetManifestResourceStream(name));
		return new TextAsset(name, reader.ReadToEnd());
	}
}
