// The start, doing the host's part: it registers the scenes, keeps PlayerPrefs in playerprefs.txt in the
// working folder, starts at scene 0 and reads one command a line from standard input, running frames of
// 1/60 s and printing on standard output what each command did.
using System;
using System.Globalization;
using System.Linq;
using MadLevelManager;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	public static void Main() {
		Scenes.Register();
		Host.PrefsFile = "playerprefs.txt";
		Host.LoadScene(0);
		Step(1);
		string line;
		while ((line = Console.ReadLine()) != null && Execute(line)) { }
	}

	/// <summary>Runs one typed command; false once the session ends.</summary>
	public static bool Execute(string line) {
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return true;
		var rest = words[1..];
		try {
			switch (words[0]) {
				case "click": Click(string.Join(' ', rest[..^1]), rest[^1]); break;
				case "key": Key(rest[0]); break;
				case "axis":
					Host.SetAxis(string.Join(' ', rest[..^1]), float.Parse(rest[^1], CultureInfo.InvariantCulture));
					Step(1);
					break;
				case "wait": Step((int)Math.Round(float.Parse(rest[0], CultureInfo.InvariantCulture) * 60)); break;
				case "frames": Step(int.Parse(rest[0])); break;
				case "touch": case "hit": Contact(words[0] == "touch", rest); break;
				case "play": Play(string.Join(' ', rest)); break;
				case "show": Show(string.Join(' ', rest)); break;
				case "prefs": foreach (var p in Host.Prefs) Console.WriteLine(p.Key + " = " + p.Value); break;
				case "quit": return false;
				default: Console.WriteLine("unknown command: " + words[0]); break;
			}
		} catch (Exception e) {
			Console.WriteLine("cannot do '" + line + "': " + (e.InnerException ?? e).Message);
		}
		return !Host.HasQuit;
	}

	static void Step(int frames) {
		var scene = Host.Scene;
		for (int i = 0; i < frames && !Host.HasQuit; i++) Host.Frame();
		if (Host.Scene != scene) Console.WriteLine("scene " + Host.Scene);
		if (Host.HasQuit) Console.WriteLine("the game quits");
	}

	static GameObject Find(string name) => Host.Objects.Where(o => o.name == name).OrderBy(o => !o.activeInHierarchy).FirstOrDefault();

	/// <summary>Calls the script's public method, as a button's event does, even on an inactive object.</summary>
	static void Click(string name, string method) {
		var o = Find(name);
		var script = o?.GetComponents<MonoBehaviour>().FirstOrDefault(s => s.GetType().GetMethod(method, Type.EmptyTypes) != null);
		if (script == null) {
			Console.WriteLine("no button " + method + " on " + name);
			return;
		}
		Console.WriteLine("click " + name + " " + method);
		script.GetType().GetMethod(method, Type.EmptyTypes).Invoke(script, null);
		Step(1);
	}

	static void Key(string name) {
		if (!Enum.TryParse(name, out KeyCode key)) {
			Console.WriteLine("unknown key " + name);
			return;
		}
		Host.SetKey(key, true);
		Step(1);
		Host.SetKey(key, false);
		Step(1);
	}

	/// <summary>Names may hold spaces: the first split that names two objects wins.</summary>
	static void Contact(bool trigger, string[] names) {
		for (int k = 1; k < names.Length; k++) {
			GameObject a = Find(string.Join(' ', names[..k])), b = Find(string.Join(' ', names[k..]));
			if (a == null || b == null) continue;
			bool met = trigger ? Host.Touch(a, b) : Host.Hit(a, b);
			Console.WriteLine(a.name + " and " + b.name + (!met ? " cannot meet: not both active" : trigger ? " touch" : " collide"));
			Step(1);
			return;
		}
		Console.WriteLine("no two objects named in: " + string.Join(' ', names));
	}

	static void Play(string level) {
		if (!string.Equals(Host.Scene, "madlevel", StringComparison.OrdinalIgnoreCase)) {
			Console.WriteLine("the level select screen is not open");
		} else if (MadLevel.activeConfiguration.FindLevelByName(level) == null) {
			Console.WriteLine("no level named " + level);
		} else {
			MadLevel.LoadLevelByName(level);
			Step(1);
		}
	}

	/// <summary>Active objects, with their texts, canvases, buttons, sprites and positions.</summary>
	static void Show(string word) {
		foreach (var o in Host.Objects.Where(o => o.activeInHierarchy && o.name.Contains(word, StringComparison.OrdinalIgnoreCase))) {
			var s = o.name + " " + o.transform.position;
			if (o.GetComponent<Text>() is Text t && t.enabled) s += " \"" + t.text + "\"";
			if (o.GetComponent<Canvas>() is Canvas c) s += c.enabled ? " canvas shown" : " canvas hidden";
			if (o.GetComponent<Button>() is Button b) s += b.enabled ? " button" : " button off";
			if (o.GetComponent<Image>()?.sprite is Sprite p) s += " sprite " + p.name;
			Console.WriteLine(s);
		}
	}
}
