using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sits on "PopupsUIRoot", where the scene keeps every popup, and hands them to PopupsManager.
/// </summary>
public class PopupsContainer : MonoBehaviour
{
	/// <summary>
	/// Registers each child that has a Popup under the child's name. RegisterPopup moves a popup
	/// to the deactivated root, so the children are gathered before any is registered; children
	/// without a Popup (the overlay) stay.
	/// </summary>
	public void RegisterPopups()
	{
		List<Popup> childPopups = new List<Popup>();
		for (int i = 0; i < transform.childCount; i++)
		{
			Popup childPopup = transform.GetChild(i).GetComponent<Popup>();
			if (childPopup != null)
			{
				childPopups.Add(childPopup);
			}
		}

		foreach (Popup childPopup in childPopups)
		{
			Singleton<PopupsManager>.Instance.RegisterPopup(childPopup.name, childPopup);
		}
	}
}
