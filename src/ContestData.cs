/*
 * Holds one contest's fields as plain settable properties with no checks. ContestItem reads them
 * and may overwrite LeaderboardName.
 */
using System;
using UnityEngine;

public class ContestData
{
	public ContestData()
	{
	}

	public string LeaderboardName
	{
		get; set;
	}

    public string PriceDescription
    {
        get; set;
    }

    public int TargetAmount
    {
        get; set;
    }
	
	public int Price
	{
		get; set;
	}

	public DateTime EndTime
    {
        get; set;
    }

	public bool PlayerHasWon
    {
        get; set;
    }

	public bool IsFinished
    {
        get; set;
    }

	public string ImageUrl
	{
		get; set;
	}
}
