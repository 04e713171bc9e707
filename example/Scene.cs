// Plays the engine's part: builds the objects of the scenes, starts them and moves the clock on.
using System;
using System.Linq;
using UnityEngine;

public class Scene {

	/// <summary>
	/// The tests read this to tell whether a win screen asked for a rating.
	/// </summary>
	public static GameObject RateUsPanel;

	static void Main(string[] args) {
		Boot();
		// Needs level, stars and seconds as the first three arguments, and parsing throws if any
		// of them is missing or malformed.
		GameObject win = WinScreens(int.Parse(args[0]), int.Parse(args[1]), float.Parse(args[2]));
		Time.Advance(0.5f);
		Console.WriteLine("Stars shown: " + win.GetComponent<WinScreen>().stars.Count(star => star.gameObject.activeSelf));
		Console.WriteLine("Rate-us panel shown: " + RateUsPanel.activeSelf);
		// Every later input line is sent as a message to the WinScreen object until input ends.
		string button;
		while ((button = Console.ReadLine()) != null) win.SendMessage(button);
	}

	public static void Boot() {
		GameObject manager = new GameObject("_SoundManager");
		manager.AddComponent<AudioSource>();
		SoundManager sounds = manager.AddComponent<SoundManager>();
		foreach (var field in typeof(SoundManager).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
			field.SetValue(sounds, new AudioClip { name = field.Name });
		RateUsPanel = new GameObject("RateUsPanel");
		RateUsPanel.SetActive(false);
		Make<RateUsScreen>("HUD").panel = RateUsPanel;
		Splash splash = Make<Splash>("Splash");
		manager.SendMessage("Start");
		splash.gameObject.SendMessage("Start");
		Time.Advance(1);
	}

	public static GameObject WinScreens(int level, int stars, float seconds) {
		Level.Number = level;
		Level.Stars = stars;
		Level.timeTaken = seconds;
		GameObject win = Screen<WinScreen>("WinScreen");
		Screen<WinScreenStandalone>("WinScreenStandalone");
		return win;
	}

	static GameObject Screen<T>(string name) where T : Component, new() {
		// dynamic binds the stars and label fields that each screen type declares, and Start is
		// sent only after they are filled.
		dynamic screen = Make<T>(name);
		screen.stars = new[] { Make<Transform>(""), Make<Transform>(""), Make<Transform>("") };
		screen.lblScore = Make<tk2dTextMesh>(name);
		screen.lblBestScore = Make<tk2dTextMesh>(name);
		screen.gameObject.SendMessage("Start");
		return screen.gameObject;
	}

	static T Make<T>(string name) where T : Component, new() {
		return new GameObject(name).AddComponent<T>();
	}

}
