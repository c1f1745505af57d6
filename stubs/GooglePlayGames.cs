// Stand-in for the Google Play Games plug-in (GooglePlayGames), a sign-in and leaderboard service: the
// leaderboard shows the scores that the Social stand-in recorded. Not the real service.
using UnityEngine;

namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();

		public static void Activate()
		{
		}

		public void ShowLeaderboardUI(string leaderboardId)
		{
			Debug.Log("Leaderboard " + leaderboardId + ": " + string.Join(", ", Social.ScoresOf(leaderboardId)));
		}
	}
}
