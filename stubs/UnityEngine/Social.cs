// Stand-in for Unity's Social API (UnityEngine.Social), a sign-in and scores service: the local player
// signs in at once, and what is reported is only recorded. Not the real service.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class LocalUser
	{
		public bool authenticated { get; private set; }

		public void Authenticate(Action<bool> callback)
		{
			authenticated = true;
			callback(true);
		}
	}

	public static class Social
	{
		internal static readonly List<string> achievements = new List<string>();
		internal static readonly List<KeyValuePair<string, long>> scores = new List<KeyValuePair<string, long>>();

		public static LocalUser localUser { get; } = new LocalUser();

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			achievements.Add(achievementID + " " + progress + "%");
			callback(true);
		}

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			scores.Add(new KeyValuePair<string, long>(board, score));
			callback(true);
		}

		public static void ShowAchievementsUI()
		{
			Debug.Log("Achievements: " + string.Join(", ", achievements));
		}

		internal static IEnumerable<long> ScoresOf(string board)
		{
			return scores.Where(s => s.Key == board).Select(s => s.Value);
		}
	}
}
