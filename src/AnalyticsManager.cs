/*
 * Sends screen views and events to Google Analytics, through the GoogleAnalyticsV3 component on
 * the "GAv3" object, and to GameAnalytics, both only while _isTrackingEnabled is true. Business
 * events and the Facebook id go to GameAnalytics only, without that check. Each Google hit gets
 * the client id as custom dimension 1. Init has to find the component before Start or any logging
 * call uses it.
 */
using UnityEngine;

public class AnalyticsManager : Singleton<AnalyticsManager> {

    GoogleAnalyticsV3 _googleAnalytics;
    string _clientId;
    bool _isTrackingEnabled = true;

    public override void Init() {
        if(_isTrackingEnabled) {
            // Needs an active object named "GAv3"; GameObject.Find returns null otherwise and
            // GetComponent then throws.
            _googleAnalytics = GameObject.Find("GAv3").GetComponent<GoogleAnalyticsV3>();
        }
    }

    void Start() {
        if(_isTrackingEnabled) {
            _googleAnalytics.StartSession();
        }
    }

    public void LogScreen(string title) {
        if(_isTrackingEnabled) {
            _googleAnalytics.LogScreen(SetDimensions(new AppViewHitBuilder().SetScreenName(title)));
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent(title, 1f);
        }
    }

    public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value) {
        if(_isTrackingEnabled) {
            _googleAnalytics.LogEvent(SetDimensions(new EventHitBuilder().SetEventCategory(eventCategory).SetEventAction(eventAction).SetEventLabel(eventLabel).SetEventValue(value)));
            // The design event id joins the three strings with dots; for example, "Shop", "Buy",
            // "Coins" gives "Shop.Buy.Coins".
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent(string.Format("{0}.{1}.{2}", eventCategory, eventAction, eventLabel), value);
        }
    }

    public void LogBusinessEvent(string currency, int amount, string itemType, string itemId, string cartType, string receipt, string signature = null) {
        GameAnalyticsSDK.GameAnalytics.NewBusinessEventGooglePlay(currency, amount, itemType, itemId, cartType, receipt, signature);
    }

    public void SetFacebookId(string id) {
        GameAnalyticsSDK.GameAnalytics.SetFacebookId(id);
    }

    /// <summary>
    /// Screen hits also carry app version, device model and operating system in dimensions 2 to 4,
    /// while event hits carry only the client id.
    /// </summary>
    AppViewHitBuilder SetDimensions(AppViewHitBuilder appViewHitBuilder) {
        SetClientId();

        return appViewHitBuilder.SetCustomDimension(1, _clientId).SetCustomDimension(2, Application.version).SetCustomDimension(3, SystemInfo.deviceModel).SetCustomDimension(4, SystemInfo.operatingSystem);
    }

    EventHitBuilder SetDimensions(EventHitBuilder eventHitBuilder) {
        SetClientId();

        return eventHitBuilder.SetCustomDimension(1, _clientId);
    }

    /// <summary>
    /// The id is cached in _clientId after the first call. A new GUID is created and saved only
    /// when PlayerPrefs has no "ClientId" key, so later sessions reuse it.
    /// </summary>
    void SetClientId() {
        if(string.IsNullOrEmpty(_clientId)) {
            if(!PlayerPrefs.HasKey("ClientId")) {
                _clientId = System.Guid.NewGuid().ToString();

                PlayerPrefs.SetString("ClientId", _clientId);
                PlayerPrefs.Save();
            } else {
                _clientId = PlayerPrefs.GetString("ClientId");
            }
        }
    }
}
