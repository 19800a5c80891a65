/*
 * Holds three integer game settings as plain settable properties with no checks.
 */
using UnityEngine;

public class GameData
{
    public GameData()
    {
    }

    public int MinimumGameVersion
    {
        get;
        set;
    }

    public int FeedVersion 
    {
        get;
        set;
    }
    
    public int MaxSurpriseCrateAds
    {
        get;
        set;
    }
}
