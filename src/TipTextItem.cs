/*
 * Rotates through a fixed list of gameplay tips, showing the next one each time Show is called.
 * The index is saved to PlayerPrefs so the rotation carries on across sessions. The
 * finish-missions tip switches to alternate text once all missions are completed. Hide clears the
 * text.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TipTextItem : MonoBehaviour
{
    private const string TIP_INDEX_SAVE_ID = "TIP_INDEX";

    private Text _tipText;
    private List<string> _tipLanguageTextIDs;
    private int _lastTipIndex;

    public void Init()
    {
        this._tipText = this.GetComponent<Text>();
        this._tipText.text = string.Empty;

        this._tipLanguageTextIDs = new List<string>()
        {
            "Tip shield",
            "Tip upgrades",
            "Tip score doubler",
            "Tip coins bonus",
            "Tip hurry down",
            "Tip cancel boost",
            "Tip finish missions"
        };

        // Defaults to -1, so the very first Show increments it to 0.
        this._lastTipIndex = PlayerPrefs.GetInt(TIP_INDEX_SAVE_ID, -1);
    }

    public void Show()
    {
        this._lastTipIndex++;

        // Wraps around at the end of the list. With 7 IDs, index 6 becomes 7 and resets to 0. A
        // saved index at or beyond the list's length also resets to 0.
        if (this._lastTipIndex >= this._tipLanguageTextIDs.Count)
        {
            this._lastTipIndex = 0;
        }

        // Saved right away so the next tip is kept even if the session ends before a later save.
        PlayerPrefs.SetInt(TIP_INDEX_SAVE_ID, this._lastTipIndex);
        PlayerPrefs.Save();

        string tipLanguageTextID = this._tipLanguageTextIDs[this._lastTipIndex];

        if ((this._tipLanguageTextIDs[this._lastTipIndex] == "Tip finish missions") && (Singleton<MissionsManager>.Instance.allMissionsCompleted))
        {
            tipLanguageTextID = "Tip finish missions 2";
        }

        // Only the prefix is uppercased; the tip text keeps its own casing.
        this._tipText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Tip prefix").ToUpper() + Singleton<LanguageManager>.Instance.GetLanguageText(tipLanguageTextID);
    }

    public void Hide()
    {
        this._tipText.text = string.Empty;
    }
}
