using UnityEngine;

/// <summary>
/// Passes the game's leaderboard and achievement calls on to Social, which GoogleServices points
/// at Play Games in Awake. It sits beside GoogleServices on the "GameManager" object.
/// </summary>
public class CallGoogleServices : MonoBehaviour
{
	public virtual void Start()
	{
		Social.localUser.Authenticate((bool success) => { });
	}

	public virtual void ShowLeaderboards()
	{
		Social.ShowLeaderboardUI();
	}

	public virtual void ShowAchievements()
	{
		Social.ShowAchievementsUI();
	}

	public virtual void ReportLeaderboards(long score, string leaderboardId)
	{
		Social.ReportScore(score, leaderboardId, (bool success) => { });
	}

	/// <summary>
	/// A progress of 100 unlocks the achievement.
	/// </summary>
	public virtual void ReportAchievements(string achievementId)
	{
		Social.ReportProgress(achievementId, 100.0, (bool success) => { });
	}
}
