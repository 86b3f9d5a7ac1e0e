// The start: the host's part that the Unity player does. It loads the first scene, Slash, lets
// frames pass and takes typed commands, one a line on standard input; at the end the player quits
// and the PlayerPrefs are saved.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		Host.Start();
		for (string line; (line = Console.ReadLine()) != null;)
			Console.Write(Host.Command(line));
		PlayerPrefs.Save();
	}
}

public static class Host
{
	public static void Start()
	{
		Engine.Reset();
		Scenes.Register();
		Engine.Load("Slash");
		Engine.Frame();
	}

	/// <summary>Carries out one typed command and returns what it prints.</summary>
	public static string Command(string line)
	{
		string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (words.FirstOrDefault())
			{
				case null:
					return "";
				case "press":
					Press(words[1], words.Length > 2 ? words[2] : null);
					Engine.Frame();
					return "";
				case "frames":
					for (int n = int.Parse(words[1]); n > 0; n--)
						Engine.Frame();
					return "";
				case "click":
					Engine.Click(float.Parse(words[1]), float.Parse(words[2]));
					Engine.Frame();
					return "";
				case "show":
					return words.Length > 1 ? Show(Named(words[1])) : Show();
			}
		}
		catch (Exception e)
		{
			return "cannot: " + (e is TargetInvocationException ? e.InnerException : e).Message + "\n";
		}
		return "commands: press Type.Method [argument], frames N, click X Y, show [NAME]\n";
	}

	/// <summary>What a tap on a UI button does: calls the public method on the scene's active component of that type;
	/// for a method that takes nothing, the argument names the object tapped.</summary>
	static void Press(string target, string argument)
	{
		string[] parts = target.Split('.');
		Type type = typeof(Slah_mainCode).Assembly.GetType(parts[0]) ?? throw new ArgumentException("no script " + parts[0]);
		if (type == typeof(IPA_MainCode))
			throw new ArgumentException(type.Name + " is called only by a completed store purchase, not by a tap");
		MethodInfo method = type.GetMethod(parts[1]) ?? throw new ArgumentException("no method " + target);
		bool tapsOne = method.GetParameters().Length == 0 && argument != null;
		object self = method.IsStatic ? null : Engine.Objects.Where(g => g.activeInHierarchy && (!tapsOne || g.name == argument))
			.Select(g => g.GetComponent(type)).FirstOrDefault(c => c != null)
			?? throw new ArgumentException("no active " + type.Name + " " + argument + " in " + Application.loadedLevelName);
		object[] args = method.GetParameters().Select(p => p.ParameterType == typeof(int) ? int.Parse(argument)
			: p.ParameterType == typeof(GameObject) ? Named(argument) : (object)argument).ToArray();
		method.Invoke(self, args);
	}

	static GameObject Named(string name) => Engine.Objects.FirstOrDefault(g => g.name == name) ?? throw new ArgumentException("no object " + name);

	static string Label(GameObject g) => g.name == "Text" ? g.transform.parent.gameObject.name + "/Text" : g.name;

	static string Show()
	{
		StringWriter s = new StringWriter();
		s.WriteLine("scene " + Application.loadedLevelName);
		foreach (GameObject g in Engine.Objects.Where(g => g.activeInHierarchy && g.GetComponent<Text>()?.text.Length > 0))
			s.WriteLine("  " + Label(g) + ": " + g.GetComponent<Text>().text);
		foreach (string button in Engine.GuiButtons)
			s.WriteLine("  GUI button " + button);
		s.WriteLine("  sounds: " + string.Join(", ", AudioSource.Played));
		AudioSource.Played.Clear();
		return s.ToString();
	}

	static string Show(GameObject g)
	{
		Image image = g.GetComponent<Image>();
		Text text = g.GetComponentInChildren<Text>();
		Animator animator = g.GetComponent<Animator>();
		AudioSource audio = g.GetComponent<AudioSource>();
		return $"{Label(g)}: {(g.activeInHierarchy ? "active" : "inactive")} at {g.transform.position}, sprite {(image?.sprite ?? g.GetComponent<SpriteRenderer>()?.sprite)?.name ?? "none"}"
			+ (image != null ? ", colour " + image.color : "") + (text != null ? $", text \"{text.text}\" colour {text.color}, size {text.fontSize}" : "")
			+ (animator != null ? (animator.enabled ? ", animating" : ", still") : "")
			+ (audio != null ? $", volume {audio.volume:0.00}" + (audio.mute ? ", muted" : "") : "") + "\n";
	}
}
