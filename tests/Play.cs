using System;
using System.IO;
using System.Linq;
using SIS;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from empty prefs and no purchases, and plays through the example's commands;
/// the statics that no scene load resets are cleared here.
/// </summary>
public abstract class Play {
	static Play() => Scenes.Register();

	protected Play() {
		PlayerPrefs.DeleteAll();
		DBManager.purchased.Clear();
		(Time.timeScale, AudioListener.volume, Host.HasQuit, inappurchase.count) = (1, 1, false, 0);
		(Cage.drop, Cage.end) = (false, false);
		Host.SetAxis("Mouse X", 0);
		Host.SetAxis("Mouse Y", 0);
	}

	/// <summary>Runs the commands and returns what they printed.</summary>
	protected static string Run(params string[] lines) {
		var was = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try {
			foreach (var line in lines) Program.Execute(line);
		} finally {
			Console.SetOut(was);
		}
		return output.ToString();
	}

	protected static string Open(int scene) {
		Host.LoadScene(scene);
		return Run("frames 1");
	}

	/// <summary>Level i (0 to 19), tapped on the level select screen.</summary>
	protected static string Level(int i) => Open(2) + Run("play Level " + (i + 1));

	protected static GameObject Obj(string name) => Host.Objects.First(o => o.name == name);
	protected static T Get<T>(string name) => Obj(name).GetComponent<T>();
	protected static bool Active(string name) => Obj(name).activeInHierarchy;
	protected static string Text(string name) => Get<UnityEngine.UI.Text>(name).text;
	protected static string[] ActiveNames(string prefix) =>
		Host.Objects.Where(o => o.name.StartsWith(prefix) && o.activeInHierarchy).Select(o => o.name).ToArray();
}
