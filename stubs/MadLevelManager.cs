// Stand-in for Mad Level Manager: the level configuration, read from Resources/MadLevelConfiguration.txt
// (one level a line: name, type, group, scene, arguments), loading levels by name or in group order, and
// the player's completed levels, kept in PlayerPrefs. No extensions are configured.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace MadLevelManager {
	public static class MadLevel {
		public enum Type { Other, Level }

		public static string arguments = "";
		public static string currentLevelName, currentGroupName;
		public static readonly MadLevelConfiguration activeConfiguration =
			new MadLevelConfiguration(Path.Combine(AppContext.BaseDirectory, "Resources", "MadLevelConfiguration.txt"));

		public static bool hasExtension => false;
		public static bool CanContinue() => false;
		public static void Continue() => throw new InvalidOperationException("no extension is configured");

		public static void LoadLevelByName(string levelName) {
			var level = activeConfiguration.FindLevelByName(levelName);
			arguments = level.arguments;
			currentLevelName = level.name;
			currentGroupName = activeConfiguration.groups[level.groupId].name;
			SceneManager.LoadScene(level.sceneName);
		}

		public static bool HasNextInGroup(Type type) => NextInGroup(type) != null;
		public static void LoadNextInGroup(Type type) => LoadLevelByName(NextInGroup(type).name);

		static MadLevelConfiguration.Level NextInGroup(Type type) {
			var current = activeConfiguration.FindLevelByName(currentLevelName);
			return activeConfiguration.levels.FirstOrDefault(l => l.groupId == current.groupId && l.type == type && l.order > current.order);
		}
	}

	public class MadLevelConfiguration {
		public class Group { public int id; public string name; }
		public class Level { public string name, sceneName, arguments; public MadLevel.Type type; public int groupId, order; }

		public readonly List<Level> levels = new List<Level>();
		internal readonly List<Group> groups = new List<Group>();

		internal MadLevelConfiguration(string path) {
			foreach (var f in File.ReadLines(path).Where(l => l.Trim() != "").Select(l => l.Split(','))) {
				var group = FindGroupByName(f[2]);
				if (group == null) groups.Add(group = new Group { id = groups.Count, name = f[2] });
				levels.Add(new Level {
					name = f[0], type = Enum.Parse<MadLevel.Type>(f[1]), groupId = group.id,
					sceneName = f[3], arguments = f[4], order = levels.Count,
				});
			}
		}

		public Level FindLevelByName(string levelName) => levels.Find(l => l.name == levelName);
		public Group FindGroupByName(string groupName) => groups.Find(g => g.name == groupName);
	}

	public static class MadLevelProfile {
		public static void SetCompleted(string levelName, bool completed) =>
			PlayerPrefs.SetInt("level_" + levelName + "_completed", completed ? 1 : 0);
	}
}
