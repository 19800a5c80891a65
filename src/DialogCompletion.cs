/*
 * Stores one completed flag per DialogContext in PlayerPrefs, keyed by the enum member's name.
 * None always reads as completed and the two tutorial contexts always read as not completed; those
 * three are never written, and Reset skips them while setting every other context back to false.
 */
using UnityEngine;

public static class DialogCompletion {

	public static bool GetDialogCompleted(DialogContext dialogContext)
	{
		if(dialogContext == DialogContext.None)
			return true;
		if(dialogContext == DialogContext.TutorialStart || dialogContext == DialogContext.TutorialEnd)
			return false;
		
		// The key is the member name, so renaming an enum member loses the flag stored under the
		// old name.
		return PlayerPrefs.GetBool(dialogContext.ToString());
	}

	public static void SetDialogCompleted(DialogContext dialogContext, bool value = true)
	{
		if(dialogContext != DialogContext.None && dialogContext != DialogContext.TutorialStart && dialogContext != DialogContext.TutorialEnd)
		{
			PlayerPrefs.SetBool(dialogContext.ToString(), value);
			PlayerPrefs.Save();
		}
	}

	public static void Reset()
	{
		foreach (DialogContext dialogContext in System.Enum.GetValues(typeof(DialogContext)))
		{
			if(dialogContext == DialogContext.None || dialogContext == DialogContext.TutorialStart || dialogContext == DialogContext.TutorialEnd)
				continue;
			else
				SetDialogCompleted(dialogContext, false);
		}
	}

	public static void Log()
	{
	}
}
