// Stand-in for Mad Level Manager's level profile: each level's completion, kept in memory.
using System.Collections.Generic;

namespace MadLevelManager {
	public class MadLevelProfile {
		static Dictionary<string, bool> completed = new Dictionary<string, bool> ();
		public static void SetCompleted (string levelName, bool value) { completed[levelName] = value; }
		public static bool IsCompleted (string levelName) { return completed.GetValueOrDefault (levelName); }
	}
}
