/*
 * Keeps named popups parked under a deactivated root and moves one into the live UI root on
 * request, stacking it above a shared overlay as it opens. Each popup's open and close events
 * drive a count of open popups, the topmost reference and whether the overlay shows, and raycasts
 * are blocked between a popup's start and complete events. Callers must fetch a popup through
 * GetPopupInstance before opening it, since that call subscribes these handlers.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class PopupsManager : Singleton<PopupsManager>
{
    private RectTransform _popupsUIRoot;
    private Transform _deactivatedPopupsUIRoot;

    private CanvasGroup _popupsCanvasGroup;

    private GameObject _overlay;
    private Dictionary<string, Popup> _popups;
    private Popup _topmostPopup;
    /// <summary>
    /// Number of popups between open-start and close-complete; the overlay hides when it drops back
    /// to zero.
    /// </summary>
    private int _activePopupsAmount;

    public override void Init()
    {
        _popupsUIRoot = GameObject.Find("PopupsUIRoot").GetComponent<RectTransform>();
        _deactivatedPopupsUIRoot = GameObject.Find("DeactivatedCanvas/DeactivatedPopupsUIRoot").transform;
        _popupsCanvasGroup = _popupsUIRoot.GetComponent<CanvasGroup>();

        _overlay = _popupsUIRoot.Find("Overlay").gameObject;
        _topmostPopup = null;
        _popups = new Dictionary<string, Popup>();

        _activePopupsAmount = 0;

        _popupsUIRoot.GetComponent<PopupsContainer>().RegisterPopups();
    }

    /// <summary>
    /// A name already registered is ignored, so the first popup given a name is the one kept.
    /// </summary>
    public void RegisterPopup(string popupName, Popup popup)
    {
        if (_popups.ContainsKey(popupName))
        {
            return;
        }

        _popups.Add(popupName, popup);
        popup.transform.SetParent(_deactivatedPopupsUIRoot, false);
    }

    /// <summary>
    /// Throws KeyNotFoundException for an unregistered name; the popup is placed first in sibling
    /// order and left inactive until it opens.
    /// </summary>
    public Popup GetPopupInstance(string popupName)
    {
        Popup popup = _popups[popupName];
        popup.transform.SetParent(_popupsUIRoot, false);
        popup.transform.SetAsFirstSibling();

        if (!popup.initialized)
        {
            popup.Init();
        }

        popup.gameObject.SetActive(false);

        // Handlers are added on every fetch and removed again in _HandlePopupCloseCompleted.
        popup.OnOpenStarted += _HandlePopupOpenStarted;
        popup.OnOpenCompleted += _HandlePopupOpenCompleted;
        popup.OnCloseStarted += _HandlePopupCloseStarted;
        popup.OnCloseCompleted += _HandlePopupCloseCompleted;

        return popup;
    }

    public void HandleOverlayClicked()
    {
        if (_topmostPopup != null && _topmostPopup.closeOnOverlayClicked)
        {
            _topmostPopup.Close();
        }
    }

    private void _HandlePopupOpenStarted(Popup popup)
    {
        _popupsCanvasGroup.blocksRaycasts = false;
        // The overlay goes last, then the popup after it, so the new popup draws above the overlay
        // and the overlay above older popups.
        _overlay.transform.SetAsLastSibling();
        popup.transform.SetAsLastSibling();
        _topmostPopup = popup;

        _overlay.SetActive(true);

        ++_activePopupsAmount;
    }

    private void _HandlePopupOpenCompleted(Popup popup)
    {
        _popupsCanvasGroup.blocksRaycasts = true;
        Singleton<AnalyticsManager>.Instance.LogScreen("Popup." + popup.name);
    }

    private void _HandlePopupCloseStarted(Popup popup)
    {
        _popupsCanvasGroup.blocksRaycasts = false;
    }

    private void _HandlePopupCloseCompleted(Popup popup)
    {
        _popupsCanvasGroup.blocksRaycasts = true;
        popup.transform.SetParent(_deactivatedPopupsUIRoot, false);
        popup.gameObject.SetActive(false);
        popup.OnOpenStarted -= _HandlePopupOpenStarted;
        popup.OnOpenCompleted -= _HandlePopupOpenCompleted;
        popup.OnCloseStarted -= _HandlePopupCloseStarted;
        popup.OnCloseCompleted -= _HandlePopupCloseCompleted;

        --_activePopupsAmount;

        if (_activePopupsAmount == 0)
        {
            _overlay.SetActive(false);
            _topmostPopup = null;
        }
        else
        {
            // Worked order: after popup B leaves, the last children are popup A then the overlay,
            // so childCount - 2 is A, and moving A last puts it back above the overlay.
            _topmostPopup = _popupsUIRoot.GetChild(_popupsUIRoot.childCount - 2).GetComponent<Popup>();
            _topmostPopup.transform.SetAsLastSibling();
        }
    }

    public Popup topmostPopup
    {
        get { return _topmostPopup; }
    }
}
