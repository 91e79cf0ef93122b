// Stand-in for the Prime31 Play Games plug-in, which can't be had here: no Google Play services and no
// sign-in. It answers at once through GPGManager's events: an empty id fails, any other id succeeds.
using System;
using System.Collections.Generic;

namespace Prime31 {

	public class GPGManager {
		public static event Action<string, string> submitScoreFailedEvent;
		public static event Action<string, Dictionary<string, object>> submitScoreSucceededEvent;
		public static event Action<string, string> unlockAchievementFailedEvent;
		public static event Action<string, bool> unlockAchievementSucceededEvent;

		private static HashSet<string> unlockedAchievements = new HashSet<string>();

		internal static void answerScore(string leaderboardId, long score){
			if (leaderboardId == "") {
				submitScoreFailedEvent?.Invoke(leaderboardId, "No leaderboard id was given.");
			} else {
				submitScoreSucceededEvent?.Invoke(leaderboardId, new Dictionary<string, object> { { "score", score } });
			}
		}

		internal static void answerAchievement(string achievementId){
			if (achievementId == "") {
				unlockAchievementFailedEvent?.Invoke(achievementId, "No achievement id was given.");
			} else {
				unlockAchievementSucceededEvent?.Invoke(achievementId, unlockedAchievements.Add(achievementId));
			}
		}
	}

	public class PlayGameServices {
		public static void submitScore(string leaderboardId, long score, string scoreTag){
			GPGManager.answerScore(leaderboardId, score);
		}

		public static void unlockAchievement(string achievementId, bool showsCompletionNotification){
			GPGManager.answerAchievement(achievementId);
		}
	}
}
