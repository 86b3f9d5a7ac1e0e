/*
 * Puts the game in a known state and drives it through the host's text commands. New resets the
 * engine, the ad id, the random seed, the save folder, the prefs and the heard sounds, then starts
 * in Slash; ToMenu, ToLevels and ToShop each build on the one before.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game through the example's host, as a player types it.</summary>
static class Play
{
	public static readonly string Folder = Path.Combine(Path.GetTempPath(), "sniper-tests-" + Environment.ProcessId);

	/// <summary>
	/// Set before any helper runs; persistentDataPath reads the setting on each access.
	/// </summary>
	static Play() => Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", Folder);

	/// <summary>A new player: nothing saved, the game launched anew in Slash.</summary>
	public static void New()
	{
		Engine.Reset();
		GoogleAdmobMainCode._adID = 0;
		UnityEngine.Random.InitState(1);
		if (Directory.Exists(Folder))
			Directory.Delete(Folder, true);
		// Deleting the folder leaves the prefs already loaded in memory, so they are cleared as
		// well.
		PlayerPrefs.DeleteAll();
		AudioSource.Played.Clear();
		Host.Start();
	}

	public static void ToMenu()
	{
		New();
		Do("press Slah_mainCode.Function_LoadGameplay", "frames 1");
	}

	public static void ToLevels(params int[] stars)
	{
		ToMenu();
		string saved = Path.Combine(Folder, "Levelpass.xml");
		// Level i + 1 gets stars[i], or 0 past the end of the array.
		File.WriteAllText(saved, "<Levels>" + string.Concat(Enumerable.Range(0, 72).Select(i => "<Level>" + (i < stars.Length ? stars[i] : 0) + "</Level>")) + "</Levels>");
		Do("press Menu_MainCode.Function_LoadScene LevelSelection", "frames 1");
	}

	public static void ToShop()
	{
		ToLevels();
		Do("press LevelButton.Function_ClickButton Level_1", "frames 1");
	}

	public static string Do(params string[] lines) => string.Concat(lines.Select(Host.Command));

	/// <summary>What the stand-ins say on the console while act runs.</summary>
	public static string Said(Action act)
	{
		TextWriter was = Console.Out;
		StringWriter said = new StringWriter();
		Console.SetOut(said);
		try { act(); }
		finally { Console.SetOut(was); }
		return said.ToString();
	}

	public static T Get<T>() where T : class => Engine.Objects.Select(g => g.GetComponent<T>()).First(c => c != null);

	public static Text Text(string name) => GameObject.Find(name).GetComponentInChildren<Text>();

	public static string Sprite(string name) => GameObject.Find(name).GetComponent<Image>().sprite.name;

	/// <summary>The sounds heard since the last call.</summary>
	public static string[] Heard()
	{
		// Copied before clearing, so each call returns only the sounds played since the last call.
		string[] heard = AudioSource.Played.ToArray();
		AudioSource.Played.Clear();
		return heard;
	}
}
