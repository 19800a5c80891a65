/// <summary>
/// Holds one leaderboard row as plain settable properties: player identifiers, display name, a
/// 64-bit score and a position.
/// </summary>
public class LeaderboardEntry
{
    public LeaderboardEntry()
    {
    }

    public string PlayFabId
    {
        get;
        set;
    }

    public string FacebookId
    {
        get;
        set;
    }

    public string DisplayName
    {
        get;
        set;
    }

    public long Score
    {
        get;
        set;
    }

    public int Position
    {
        get;
        set;
    }
}
