using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

// The host's part: loads the scene that Game expects, runs its frames and passes on the player's taps,
// one command a line: tap NAME [N], wait SECONDS, pause, resume.
public static class Program
{
	static readonly string[] VIEWS = { "GameView", "FreeView", "InfoView", "BannerView" };

	public static GameObject canvas;

	public static void Load() {
		Engine.Clear();
		new GameObject("Main Camera").AddComponent<Camera>();
		canvas = new GameObject("Canvas");
		canvas.SetActive(false);
		foreach (string view in VIEWS) {
			new GameObject(view).transform.SetParent(canvas.transform, false);
		}
		canvas.AddComponent<GoogleMobileAdsScript>();
		Game game = canvas.AddComponent<Game>();
		game.buttonSound = clips("buttonSound", 1)[0];
		game.stopSound = clips("stopSound", 1)[0];
		game.loseSound = clips("loseSound", 1)[0];
		game.creditSound = clips("creditSound", 1)[0];
		game.winSound = clips("winSound", 3);
		game.adjustSound = clips("adjustSound", 2);
		game.reelSound = clips("reelSound", 4);
		canvas.SetActive(true);
		Engine.Tick(1f / 60);
	}

	static AudioClip[] clips(string name, int count) {
		return Enumerable.Range(0, count).Select(i => AudioClip.Create(name + i, 44100, 1, 44100, false)).ToArray();
	}

	// Presses the n-th button whose object name, sprite name or child text is name; says so when it can't,
	// and says what the button shows when that changed.
	public static string Tap(string name, int n = 1) {
		Button button = canvas.GetComponentsInChildren<Button>().Where(b => b.gameObject.name == name
			|| (b.image != null && b.image.sprite != null && b.image.sprite.name == name)
			|| b.gameObject.GetComponentsInChildren<Text>().Any(t => t.text == name)).Skip(n - 1).FirstOrDefault();
		if (button == null) {
			return "No button " + name;
		}
		if (!button.interactable) {
			return name + " is not interactable";
		}
		Sprite before = button.image.sprite;
		button.onClick.Invoke();
		return button.image.sprite == before ? "" : name + " now shows " + button.image.sprite.name;
	}

	public static void Wait(float seconds) {
		for (int frame = 0; frame < seconds * 60; frame++) {
			Engine.Tick(1f / 60);
			Thread.Sleep(1000 / 60);
		}
	}

	// Each view on screen with its enabled texts: the game view, an open popup, the banner while it is shown.
	public static string Show() {
		return string.Join("\n", VIEWS.Select(GameObject.Find)
			.Where(v => v.name == "GameView" || (v.name == "BannerView" ? v.transform.childCount > 0 : v.transform.localPosition.x == 0))
			.Select(v => v.name + ": " + string.Join(" | ", v.GetComponentsInChildren<Text>().Where(t => t.isActiveAndEnabled).Select(t => t.text.Replace("\n", " ")))));
	}

	static void Main() {
		Load();
		Console.WriteLine(Show());
		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] words = line.Trim().Split(' ');
			int n = 1;
			if (words[0] == "tap" && words.Length > 1) {
				if (words.Length > 2 && int.TryParse(words[words.Length - 1], out n)) {
					words = words.Take(words.Length - 1).ToArray();
				} else {
					n = 1;
				}
				string said = Tap(string.Join(" ", words.Skip(1)), n);
				if (said.Length > 0) {
					Console.WriteLine(said);
				}
			} else if (words[0] == "wait" && words.Length == 2) {
				Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
			} else if (words[0] == "pause" || words[0] == "resume") {
				canvas.SendMessage("OnApplicationPause", words[0] == "pause");
			} else {
				Console.WriteLine("Commands: tap NAME [N], wait SECONDS, pause, resume");
				continue;
			}
			Console.WriteLine(Show());
		}
	}
}
