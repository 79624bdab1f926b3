/// <summary>
/// Holds string constants that name achievement and leaderboard identifiers, so other code can
/// refer to each one by name instead of repeating the literal. The achievement names mark either a
/// distance in meters or a points total, and a single constant names the highest-points
/// leaderboard. Because these are const, each value is copied into the calling code at compile
/// time, so callers must be rebuilt whenever a value changes.
/// </summary>
public static class GPGSIds
{
    public const string achievement_60000_meters = "YOUR_ACHIEVEMENT_60000_METERS_ID";
    public const string achievement_20000_meters = "YOUR_ACHIEVEMENT_20000_METERS_ID";
    public const string achievement_100000_pionts = "YOUR_ACHIEVEMENT_100000_PIONTS_ID";
    public const string achievement_200000_meters = "YOUR_ACHIEVEMENT_200000_METERS_ID";
    public const string achievement_30000_meters = "YOUR_ACHIEVEMENT_30000_METERS_ID";
    public const string achievement_100000_points = "YOUR_ACHIEVEMENT_100000_POINTS_ID";
    public const string achievement_80000_meters = "YOUR_ACHIEVEMENT_80000_METERS_ID";
    public const string achievement_40000_meters = "YOUR_ACHIEVEMENT_40000_METERS_ID";
    public const string achievement_15000_meters = "YOUR_ACHIEVEMENT_15000_METERS_ID";
    public const string achievement_300_meters = "YOUR_ACHIEVEMENT_300_METERS_ID";
    public const string achievement_150000_meters = "YOUR_ACHIEVEMENT_150000_METERS_ID";
    public const string leaderboard_highest_points = "YOUR_LEADERBOARD_HIGHEST_POINTS_ID";
    public const string achievement_100000_meters = "YOUR_ACHIEVEMENT_100000_METERS_ID";
    public const string achievement_5000_meters = "YOUR_ACHIEVEMENT_5000_METERS_ID";
    public const string achievement_1000000_points = "YOUR_ACHIEVEMENT_1000000_POINTS_ID";
    public const string achievement_10000_meters = "YOUR_ACHIEVEMENT_10000_METERS_ID";
}
