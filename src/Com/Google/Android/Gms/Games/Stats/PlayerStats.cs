/*
 * Declares read-only player statistics, such as session, spend and churn figures, and a Stats
 * service whose loadPlayerStats takes a GoogleApiClient and a flag and returns a pending result.
 */
namespace Com.Google.Android.Gms.Games.Stats
{
	public interface PlayerStats
	{
		float getAverageSessionLength();

		float getChurnProbability();

		int getDaysSinceLastPlayed();

		int getNumberOfPurchases();

		int getNumberOfSessions();

		float getSessionPercentile();

		float getSpendPercentile();

		float getSpendProbability();

		float getHighSpenderProbability();

		float getTotalSpendNext28Days();
	}

	public interface Stats
	{
		global::Com.Google.Android.Gms.Common.Api.PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(global::Com.Google.Android.Gms.Common.Api.GoogleApiClient arg_GoogleApiClient_1, bool arg_bool_2);
	}

	/// <summary>
	/// A loaded stats result carries both a Status, inherited from Result, and the PlayerStats
	/// themselves.
	/// </summary>
	public interface Stats_LoadPlayerStatsResult : global::Com.Google.Android.Gms.Common.Api.Result
	{
		global::Com.Google.Android.Gms.Games.Stats.PlayerStats getPlayerStats();
	}
}
