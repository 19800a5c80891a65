/*
 * Static text helpers. GenerateScoreString formats scores with zero padding, and the other two
 * methods map powerup types and consumable ids to language keys for the localisation lookup, in
 * singular or plural form.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIHelper : MonoBehaviour 
{
    // ************************************************************ Constants ************************************************************
    //
    // Private
    // 
    private const string _MIN_SCORE_DIGITS = "D8";

    // ************************************************************ Methods ************************************************************
    //
    // General
    // 
    public static string GenerateScoreString(int score)
    {
        // 1234 becomes "00001234". Numbers longer than eight digits are written in full, and -5
        // becomes "-00000005".
        return score.ToString(_MIN_SCORE_DIGITS);
    }

    public static string GetPowerupLanguageTextID(PowerupTypes powerupType, bool plural = false)
    {
        // Returned unchanged for any powerup type not listed below, so callers then get an empty
        // key.
        string stringID = string.Empty;

        switch(powerupType)
        {
            case PowerupTypes.CoinMagnet:
                if(plural)
                {
                    stringID = "Coin magnets";
                }
                else
                {
                    stringID = "Coin magnet";
                }
                break;

            case PowerupTypes.Shield:
                if(plural)
                {
                    stringID = "Shields";
                }
                else
                {
                    stringID = "Shield";
                }
                break;

            case PowerupTypes.ScoreDoubler:
                if(plural)
                {
                    stringID = "Score doublers";
                }
                else
                {
                    stringID = "Score doubler";
                }
                break;

            // Maps to the "High jump" keys, whose wording differs from the enum member's name.
            case PowerupTypes.PowerJump:
                if(plural)
                {
                    stringID = "High jumps";
                }
                else
                {
                    stringID = "High jump";
                }
                break;

            case PowerupTypes.Boost:
                if(plural)
                {
                    stringID = "Boosts";
                }
                else
                {
                    stringID = "Boost";
                }
                break;
        }

        return stringID;
    }

    public static string GetConsumableLanguageTextID(string consumableID, bool plural = false)
    {
        string stringID = string.Empty;

        // Matching is exact and case-sensitive, and ids differ from keys. "ScoreTripler" gives
        // "Score tripler" or "Score triplers", and an unknown id returns an empty string.
        switch (consumableID)
        {
            case "Shield":
                if (plural)
                {
                    stringID = "Shields";
                }
                else
                {
                    stringID = "Shield";
                }

                break;

            case "Headstart":
                if (plural)
                {
                    stringID = "Headstarts";
                }
                else
                {
                    stringID = "Headstart";
                }

                break;

            case "ScoreTripler":
                if (plural)
                {
                    stringID = "Score triplers";
                }
                else
                {
                    stringID = "Score tripler";
                }

                break;
            case "Surprise crate":
                if (plural)
                {    
                    stringID = "Surprise crates";
                }
                else
                {
                    stringID = "Surprise crate";
                }

                break;
        }

        return stringID;
    }
}
