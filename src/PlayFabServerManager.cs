/*
 * Keeps the player's online session with PlayFab for the game. It logs in by email, username or
 * Facebook, registers new accounts and recovers them, and runs server-side cloud script actions
 * for account info, high scores, friend leaderboards and contests. Each public request is
 * asynchronous and reports back only through its own PlayFabEvent, with Success or an error code,
 * sometimes narrowed to a field-specific code. Every successful login then calls GetAccountInfo,
 * which makes sure cloud script is initialized and then reloads account info, user data and
 * statistics into memory and PlayerPrefs. On Start the last login method kept by DataManager
 * decides whether to log in again automatically; if that does not succeed, the cached PlayerPrefs
 * copies are loaded instead.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using PlayFab;
using PlayFab.ClientModels;
using PlayFab.Json;

#pragma warning disable

public class PlayFabServerManager : Singleton<PlayFabServerManager> {

    /// <summary>
    /// Stored as an int through DataManager, so Start casts it back; any stored value outside these
    /// three falls to the default branch there.
    /// </summary>
    private enum LoginMethod{
        None = 0,
        Email = 1,
        Facebook = 2,
    }

    /// <summary>
    /// Every request reports through one of these, passing Success or the PlayFab error code that
    /// ended it.
    /// </summary>
    public delegate void PlayFabEvent(PlayFabErrorCode errorCode);

    /// <summary>
    /// Statistic name whose submissions also set or clear DataManager's should-submit-high-score
    /// flag; other leaderboard names leave that flag alone.
    /// </summary>
    public const string SCORE_LEADERBOARD = "score";
    public const string PLAYER_PREFS_ACCOUNT_INFO = "PlayerPrefsAccountInfo";
    public const string PLAYER_PREFS_USER_DATA = "PlayerPrefsUserData";
    public const string PLAYER_PREFS_USER_STATISTICS = "PlayerPrefsUserStatistics";

    /// <summary>
    /// Cached account info from the last GetAccountInfo or from PlayerPrefs; null after logout or
    /// before any login.
    /// </summary>
    private UserAccountInfo _accountInfo;
    /// <summary>
    /// Key/value user data mirrored to PLAYER_PREFS_USER_DATA; GetAccountInfo clears it and then
    /// fills it from the server.
    /// </summary>
    private Dictionary<string, string> _userData;
    /// <summary>
    /// Statistic name to last known value, used by SubmitHighScore and HighScoreBeaten to compare
    /// scores without asking the server.
    /// </summary>
    private Dictionary<string, int> _userStatistics;
    private string _userRegion;
    /// <summary>
    /// Set once by OnFacebookInitComplete; AutoFacebookLogin waits on it before asking for an
    /// access token.
    /// </summary>
    private bool _facebookInitComplete;
    /// <summary>
    /// Gates GetAccountInfo: while false, it first runs InitCloudScript and continues from that
    /// callback.
    /// </summary>
    private bool _cloudScriptInitComplete;
    /// <summary>
    /// Two-letter code from GetCountryCode; stays null if the lookup fails, and UpdateUserData then
    /// adds no CountryCode entry.
    /// </summary>
    private string _countryCode;

    public event PlayFabEvent OnAutoLoginFinished;
    public event PlayFabEvent OnRegisterPlayFabUser;
    public event PlayFabEvent OnLoginWithEmailAddressOrUsername;
    public event PlayFabEvent OnLoginWithFacebook;
    public event PlayFabEvent OnSendAccountRecoveryEmail;
    public event PlayFabEvent OnGetAccountInfo;
    public event PlayFabEvent OnLinkFacebook;
    public event PlayFabEvent OnSubmitHighScore;
    public event PlayFabEvent OnGetFriendsLeaderboard;
    public event PlayFabEvent OnGetUserStatistics;
    public event PlayFabEvent OnInitCloudScript;
    public event PlayFabEvent OnGetCurrentPrizesAndResults;
    public event PlayFabEvent OnUpdateUserData;
    public event PlayFabEvent OnSubmitContestResult;
    public event PlayFabEvent OnOpenContestResult;

    /// <summary>
    /// Filled only by GetCurrentPrizesAndResults from its titleData result.
    /// </summary>
    public Dictionary<string, string> titleData { get; private set; }
    public List<string> completedContests { get; private set; }
    /// <summary>
    /// Replaced on each successful OpenContestResult, and set to null when that result has no
    /// voucher.
    /// </summary>
    public VoucherData voucher { get; private set; }
    
    /// <summary>
    /// Becomes true once HandlerAutoLogin runs, whether or not the login worked, so listeners that
    /// subscribe late can check it.
    /// </summary>
    public bool autoLoginFinished { get; private set; }
    

    public override void Init() {
        PlayFabSettings.TitleId = "YOUR_TITLE_ID";
        // AutoFacebookLogin depends on this subscription to learn when the Facebook SDK is ready.
        FacebookManager.Instance.OnInitComplete += OnFacebookInitComplete;
        PlayFabSettings.GlobalErrorHandler += (error) => { return; };
        autoLoginFinished = false;
    }

    void OnFacebookInitComplete() {
        // Unsubscribes itself, so the handler runs once even if init is reported again.
        FacebookManager.Instance.OnInitComplete -= OnFacebookInitComplete;
        _facebookInitComplete = true;
    }

    void Start() {
        // The cached account info only supplies the email for automatic login; which login, if
        // any, to retry depends on the stored login method.
        if (PlayerPrefs.HasKey(PLAYER_PREFS_ACCOUNT_INFO)) {
            _accountInfo = JsonConvert.DeserializeObject<UserAccountInfo>(PlayerPrefs.GetString(PLAYER_PREFS_ACCOUNT_INFO));
            LoginMethod loginMethod = (LoginMethod) InfiniteRunner.Game.DataManager.instance.GetLastLoginMethod();
            switch (loginMethod) {
                case LoginMethod.Email:
                    // HandlerAutoLogin removes itself from both login events, so it reacts only to
                    // this automatic login and not to later manual logins.
                    OnLoginWithEmailAddressOrUsername += HandlerAutoLogin;
                    LoginWithEmailAddress(_accountInfo.PrivateInfo.Email, InfiniteRunner.Game.DataManager.instance.userPassword);
                    break;
                case LoginMethod.Facebook:
                    StartCoroutine(AutoFacebookLogin());
                    break;
                case LoginMethod.None:
                    // Without a remembered login method, auto-login ends at once with Success and
                    // the cached data is loaded from PlayerPrefs.
                    HandlerAutoLogin(PlayFabErrorCode.Success);
                    break;
                default:
                    HandlerAutoLogin(PlayFabErrorCode.UnknownError);
                    break;
            }
        }
        else {
            HandlerAutoLogin(PlayFabErrorCode.Success);
        }
        // Runs alongside the login, so an early UpdateUserData may be sent before the country code
        // arrives and then omits it.
        StartCoroutine(GetCountryCode());
    }

    IEnumerator AutoFacebookLogin() {
        // Checks once per frame until Facebook init is reported, then logs in with the token
        // Facebook currently holds.
        while (!_facebookInitComplete) {
            yield return null;
        }
        OnLoginWithFacebook += HandlerAutoLogin;
        LoginWithFacebook(FacebookManager.Instance.GetCurrentAccessToken());
    }

    void HandlerAutoLogin(PlayFabErrorCode errorCode) {
        OnLoginWithEmailAddressOrUsername -= HandlerAutoLogin;
        OnLoginWithFacebook -= HandlerAutoLogin;
        // The fallback load runs when the login failed or GetAccountInfo did not fill both caches.
        // With no saved account (Start's else branch) both caches are still null, so the
        // PlayerPrefs copies are read.
        if (errorCode != PlayFabErrorCode.Success || _userData == null || _userStatistics == null) {
            _userData = JsonConvert.DeserializeObject<Dictionary<string, string>>(PlayerPrefs.GetString(PLAYER_PREFS_USER_DATA));
            // When nothing usable is stored, deserialization can yield null, so an empty
            // dictionary is put in its place and later lookups can run.
            if (_userData == null) {
                _userData = new Dictionary<string, string>();
            }
            _userStatistics = JsonConvert.DeserializeObject<Dictionary<string, int>>(PlayerPrefs.GetString(PLAYER_PREFS_USER_STATISTICS));
            if (_userStatistics == null) {
                _userStatistics = new Dictionary<string, int>();
            }
        }
        autoLoginFinished = true;
        // Listeners always receive Success here; the login's own error code is not passed on.
        if (OnAutoLoginFinished != null) {
            OnAutoLoginFinished(PlayFabErrorCode.Success);
        }
    }

    IEnumerator GetCountryCode() {
        // Unity's WWW request; the coroutine resumes after the response or error arrives.
        WWW www = new WWW("http://pro.ip-api.com/csv/?fields=2&key=YOUR_API_KEY");
        yield return www;
        // Only a reply of exactly two uppercase letters is kept, so an error page or a blank reply
        // leaves _countryCode unchanged.
        if (string.IsNullOrEmpty(www.error) && Regex.IsMatch(www.text, "^[A-Z]{2}$")) {
            _countryCode = www.text;
        }
    }

    /// <summary>
    /// Requires both a username and an email. On success it stores sex, age and agreement as user
    /// data, then loads account info before reporting through OnRegisterPlayFabUser.
    /// </summary>
    public void RegisterPlayFabUser(string username, string email, string password, string sex, int age, bool agree) {
        RegisterPlayFabUserRequest request = new RegisterPlayFabUserRequest
        {
            Username = username,
            Email = email,
            Password = password,
            RequireBothUsernameAndEmail = true
        };
        PlayFabClientAPI.RegisterPlayFabUser(request,
            (RegisterPlayFabUserResult registerPlayFabUserResult) => {
                Dictionary<string, string> userData = new Dictionary<string, string> ();
                userData.Add ("Sex", sex);
                userData.Add ("Age", age.ToString ());
                // The agreement flag is saved as the string "y" or "n", because user data values
                // are strings.
                userData.Add ("Agree", agree ? "y" : "n");
                // The false flag leaves the local _userData cache untouched; the server copy is
                // updated, and GetAccountInfo rebuilds the cache from the server.
                UpdateUserData (userData, false);
                // Plain assignment replaces any pending handler, so only one account-info
                // continuation is live at a time; GetAccountInfo clears it after calling it once.
                OnGetAccountInfo = (errorCode) => {
                    if (errorCode == PlayFabErrorCode.Success) {
                        // The login method and password are remembered only after account info
                        // loads, so the next Start can log in by email again.
                        InfiniteRunner.Game.DataManager.instance.SetLastLoginMethod((int)LoginMethod.Email);
                        InfiniteRunner.Game.DataManager.instance.userPassword = password;
                    }
                    if (OnRegisterPlayFabUser != null) {
                        OnRegisterPlayFabUser(errorCode);
                    }
                };
                GetAccountInfo();
            },
            (PlayFabError registerPlayFabUserError) => {
                PlayFabErrorCode errorCode = registerPlayFabUserError.Error;
                // A generic InvalidParams is narrowed by the first field named in ErrorDetails, in
                // the order Username, Email, Password; if none is named, InvalidParams is passed
                // on.
                if (errorCode == PlayFabErrorCode.InvalidParams) {
                    if (registerPlayFabUserError.ErrorDetails.ContainsKey("Username")) {
                        errorCode = PlayFabErrorCode.InvalidUsername;
                    }
                    else if (registerPlayFabUserError.ErrorDetails.ContainsKey("Email")) {
                        errorCode = PlayFabErrorCode.InvalidEmailAddress;
                    }
                    else if (registerPlayFabUserError.ErrorDetails.ContainsKey("Password")) {
                        errorCode = PlayFabErrorCode.InvalidPassword;
                    }
                }
                if (OnRegisterPlayFabUser != null) {
                    OnRegisterPlayFabUser(errorCode);
                }
            }
        );
    }

    /// <summary>
    /// A successful login is reported only after GetAccountInfo finishes, so listeners see the
    /// refreshed caches and receive that step's result instead of the login's.
    /// </summary>
    public void LoginWithEmailAddress(string email, string password) {
        LoginWithEmailAddressRequest request = new LoginWithEmailAddressRequest
        {
            Email = email,
            Password = password
        };
        PlayFabClientAPI.LoginWithEmailAddress(request,
            (LoginResult loginWithEmailAddressResult) => {
                OnGetAccountInfo = (errorCode) => {
                    if (errorCode == PlayFabErrorCode.Success) {
                        // Records the method and password that Start replays on the next launch.
                        InfiniteRunner.Game.DataManager.instance.SetLastLoginMethod((int)LoginMethod.Email);
                        InfiniteRunner.Game.DataManager.instance.userPassword = password;
                    }
                    if (OnLoginWithEmailAddressOrUsername != null) {
                        OnLoginWithEmailAddressOrUsername(errorCode);
                    }
                };
                GetAccountInfo();
            },
            (PlayFabError loginWithEmailAddressError) => {
                PlayFabErrorCode errorCode = loginWithEmailAddressError.Error;
                if (errorCode == PlayFabErrorCode.InvalidParams) {
                    // Email is checked before Password, so when both are named the listener gets
                    // InvalidEmailAddress.
                    if (loginWithEmailAddressError.ErrorDetails.ContainsKey("Email")) {
                        errorCode = PlayFabErrorCode.InvalidEmailAddress;
                    }
                    else if (loginWithEmailAddressError.ErrorDetails.ContainsKey("Password")) {
                        errorCode = PlayFabErrorCode.InvalidPassword;
                    }
                }
                if (OnLoginWithEmailAddressOrUsername != null) {
                    OnLoginWithEmailAddressOrUsername(errorCode);
                }
            }
        );
    }

    /// <summary>
    /// Same flow as LoginWithEmailAddress, but with the PlayFab username. It reports through the
    /// same event and records the Email login method. Start replays that method with the email from
    /// the cached account info.
    /// </summary>
    public void LoginWithUserName(string username, string password) {
        LoginWithPlayFabRequest request = new LoginWithPlayFabRequest
        {
            Username = username,
            Password = password
        };
        PlayFabClientAPI.LoginWithPlayFab(request,
            (LoginResult loginWithPlayFabResult) => {
                OnGetAccountInfo = (errorCode) => {
                    if (errorCode == PlayFabErrorCode.Success) {
                        InfiniteRunner.Game.DataManager.instance.SetLastLoginMethod((int)LoginMethod.Email);
                        InfiniteRunner.Game.DataManager.instance.userPassword = password;
                    }
                    if (OnLoginWithEmailAddressOrUsername != null) {
                        OnLoginWithEmailAddressOrUsername(errorCode);
                    }
                };
                GetAccountInfo();
            },
            (PlayFabError loginWithPlayFabError) => {
                PlayFabErrorCode errorCode = loginWithPlayFabError.Error;
                // Narrows InvalidParams to InvalidUsername or InvalidPassword; Username wins when
                // both are named.
                if (errorCode == PlayFabErrorCode.InvalidParams) {
                    if (loginWithPlayFabError.ErrorDetails.ContainsKey("Username")) {
                        errorCode = PlayFabErrorCode.InvalidUsername;
                    }
                    else if (loginWithPlayFabError.ErrorDetails.ContainsKey("Password")) {
                        errorCode = PlayFabErrorCode.InvalidPassword;
                    }
                }
                if (OnLoginWithEmailAddressOrUsername != null) {
                    OnLoginWithEmailAddressOrUsername(errorCode);
                }
            }
        );
    }
    
    public void LoginWithFacebook(string tokenString) {
        // A null or empty token fails at once with InvalidFacebookToken and sends no request,
        // which also ends a Facebook auto-login whose token is missing.
        if (string.IsNullOrEmpty(tokenString)) {
            if (OnLoginWithFacebook != null) {
                OnLoginWithFacebook(PlayFabErrorCode.InvalidFacebookToken);
            }
            return;
        }
        
        LoginWithFacebookRequest request = new LoginWithFacebookRequest
        {
            AccessToken = tokenString,
            CreateAccount = true
        };
        PlayFabClientAPI.LoginWithFacebook(request,
            (LoginResult loginWithFacebookResult) => {
                OnGetAccountInfo = (errorCode) => {
                    if (errorCode == PlayFabErrorCode.Success) {
                        // Unlike the email paths, no password is stored; Start logs in again with
                        // Facebook's current token.
                        InfiniteRunner.Game.DataManager.instance.SetLastLoginMethod((int)LoginMethod.Facebook);
                    }
                    if (OnLoginWithFacebook != null) {
                        OnLoginWithFacebook(errorCode);
                    }
                };
                GetAccountInfo();
            },
            (PlayFabError loginWithFacebookError) => {
                // Server errors are passed on unchanged; Facebook login has no field-specific
                // narrowing.
                if (OnLoginWithFacebook != null) {
                    OnLoginWithFacebook(loginWithFacebookError.Error);
                }
            }
        );
    }

    public void SendAccountRecoveryEmail(string email) {
        SendAccountRecoveryEmailRequest sendAccountRecoveryEmailRequest = new SendAccountRecoveryEmailRequest
        { 
            Email = email
        };
        PlayFabClientAPI.SendAccountRecoveryEmail(sendAccountRecoveryEmailRequest,
            (SendAccountRecoveryEmailResult sendAccountRecoveryEmailResult) => {
                if (OnSendAccountRecoveryEmail != null) {
                    OnSendAccountRecoveryEmail(PlayFabErrorCode.Success);
                }
            },
            (PlayFabError sendAccountRecoveryEmailError) => {
                PlayFabErrorCode errorCode = sendAccountRecoveryEmailError.Error;
                // Only InvalidParams that names the Email field becomes InvalidEmailAddress; every
                // other error is reported as received.
                if (errorCode == PlayFabErrorCode.InvalidParams && sendAccountRecoveryEmailError.ErrorDetails.ContainsKey("Email")) {
                    errorCode = PlayFabErrorCode.InvalidEmailAddress;
                }
                if (OnSendAccountRecoveryEmail != null) {
                    OnSendAccountRecoveryEmail(errorCode);
                }
            }
        );
    }

    public void Logout() {
        // Setting the flag makes the next login's GetAccountInfo submit the local high score to
        // the account that logs in next.
        InfiniteRunner.Game.DataManager.instance.SetShouldSubmitHighScoreToPlayFab (true);
        // With method None, the next Start finishes auto-login without contacting the server.
        InfiniteRunner.Game.DataManager.instance.SetLastLoginMethod((int)LoginMethod.None);
        ResetAccountInfo();
        PlayFabClientAPI.Logout();
        // Facebook is logged out only when it holds a session, so email-only players do not
        // trigger a Facebook logout.
        if (FacebookManager.Instance.IsLoggedIn()) {
            FacebookManager.Instance.Logout();
        }
    }

    void ResetAccountInfo() {
        _accountInfo = null;
        // Empty dictionaries, not null, so SubmitHighScore, HighScoreBeaten and GetCurrentEmail
        // can keep indexing them after logout.
        _userData = new Dictionary<string,string>();
        _userStatistics = new Dictionary<string, int>();
        PlayerPrefs.DeleteKey(PLAYER_PREFS_ACCOUNT_INFO);
        PlayerPrefs.DeleteKey(PLAYER_PREFS_USER_DATA);
        PlayerPrefs.DeleteKey(PLAYER_PREFS_USER_STATISTICS);
        // Also removes the "UserPassword" PlayerPrefs key directly by name.
        PlayerPrefs.DeleteKey ("UserPassword");
    }

    public bool IsLoggedIn() {
        return PlayFabClientAPI.IsClientLoggedIn();
    }

    public string GetPlayFabId() {
        // Returns an empty string rather than null when nothing is cached, so equality checks such
        // as the one in GetFriendsLeaderboard need no null guard.
        return _accountInfo != null && _accountInfo.PlayFabId != null ? _accountInfo.PlayFabId : string.Empty;
    }

    public void LinkFacebook(string tokenString, bool forceLink = false) {
        // Linking needs an active session; without one it fails with NotAuthenticated and sends no
        // request.
        if (!IsLoggedIn()) {
            if (OnLinkFacebook != null) {
                OnLinkFacebook(PlayFabErrorCode.NotAuthenticated);
            }
            return;
        }
        LinkFacebookAccountRequest linkFacebookAccountRequest = new LinkFacebookAccountRequest
        {
            AccessToken = tokenString,
            ForceLink = forceLink
        };
        PlayFabClientAPI.LinkFacebookAccount(linkFacebookAccountRequest,
            (LinkFacebookAccountResult linkFacebookAccountResult) => {
                if (OnLinkFacebook != null) {
                    OnLinkFacebook(PlayFabErrorCode.Success);
                }
            },
            (PlayFabError linkFacebookAccountError) => {
                if (OnLinkFacebook != null) {
                    OnLinkFacebook(linkFacebookAccountError.Error);
                }
            }
        );
    }

    /// <summary>
    /// Called only when needed by GetAccountInfo. Whichever handler is stored in OnInitCloudScript
    /// is called once with the outcome and then cleared.
    /// </summary>
    void InitCloudScript() {
        GetCloudScriptUrlRequest cloudScriptUrlRequest = new GetCloudScriptUrlRequest { Testing = false };
        PlayFabClientAPI.GetCloudScriptUrl(cloudScriptUrlRequest,
            (GetCloudScriptUrlResult getCloudScriptUrlResult) => {
                _cloudScriptInitComplete = true;
                if (OnInitCloudScript != null) {
                    OnInitCloudScript(PlayFabErrorCode.Success);
                    OnInitCloudScript = null;
                }
            },
            (PlayFabError getCloudScriptUrlError) => {
                // On failure the flag stays false, so the next GetAccountInfo tries the
                // initialization again.
                _cloudScriptInitComplete = false;
                if (OnInitCloudScript != null) {
                    OnInitCloudScript(getCloudScriptUrlError.Error);
                    OnInitCloudScript = null;
                }
            }
        );
    }

    /// <summary>
    /// The errorCode parameter gives this method the PlayFabEvent signature, so it can be stored as
    /// OnInitCloudScript. A failed initialization comes back as a non-Success code and goes
    /// straight to OnGetAccountInfo.
    /// </summary>
    void GetAccountInfo(PlayFabErrorCode errorCode = PlayFabErrorCode.Success) {
        if (errorCode != PlayFabErrorCode.Success) {
            if (OnGetAccountInfo != null) {
                OnGetAccountInfo(errorCode);
                OnGetAccountInfo = null;
            }
            return;
        }
        if (!_cloudScriptInitComplete) {
            // Resumes here after InitCloudScript: with Success the cloud script flag is now set,
            // so the second pass runs the GetUserInfo action.
            OnInitCloudScript = GetAccountInfo;
            InitCloudScript();
            return;
        }
        RunCloudScriptRequest cloudScriptRequest = new RunCloudScriptRequest
        {
            ActionId = "GetUserInfo"
        };
        PlayFabClientAPI.RunCloudScript(cloudScriptRequest,
            (RunCloudScriptResult runCloudScriptResult) => {
                // Clearing first empties the caches and deletes their PlayerPrefs keys, so the Add
                // calls below cannot meet duplicate keys. A section missing from the result leaves
                // that cache empty and its key deleted.
                ResetAccountInfo();
                Dictionary<string, object> results = JsonConvert.DeserializeObject<Dictionary<string, object>> (runCloudScriptResult.Results.ToString());
                if (results.ContainsKey("userAccountInfo")) {
                    _accountInfo = JsonConvert.DeserializeObject<UserAccountInfo>(results["userAccountInfo"].ToString());
                    PlayerPrefs.SetString(PLAYER_PREFS_ACCOUNT_INFO, results["userAccountInfo"].ToString());
                }
                if (results.ContainsKey("userData")) {
                    Dictionary<string, UserDataRecord> serverUserData = JsonConvert.DeserializeObject<Dictionary<string, UserDataRecord>> (results["userData"].ToString());
                    foreach (KeyValuePair<string, UserDataRecord> entry in serverUserData) {
                        // Only each record's Value string is kept; the rest of UserDataRecord is
                        // dropped from the cache.
                        _userData.Add(entry.Key, entry.Value.Value);
                    }
                    PlayerPrefs.SetString(PLAYER_PREFS_USER_DATA, JsonConvert.SerializeObject(_userData));
                }
                if (results.ContainsKey("userStatistics")) {
                    _userStatistics = JsonConvert.DeserializeObject<Dictionary<string, int>> (results["userStatistics"].ToString());
                    // A null statistics section in the result would deserialize to null, so an
                    // empty dictionary keeps later lookups working.
                    if (_userStatistics == null) {
                        _userStatistics = new Dictionary<string, int>();
                    }
                    PlayerPrefs.SetString(PLAYER_PREFS_USER_STATISTICS, results["userStatistics"].ToString());
                }
                PlayerPrefs.Save();
                // A high score left pending while logged out, or flagged at logout, is sent here
                // once the statistics needed for comparison are loaded.
                if(InfiniteRunner.Game.DataManager.instance.GetShouldSubmitHighScoreToPlayFab()){
                    SubmitHighScore(SCORE_LEADERBOARD, InfiniteRunner.Game.DataManager.instance.GetHighScore());
                }
                if (OnGetAccountInfo != null) {
                    OnGetAccountInfo(PlayFabErrorCode.Success);
                    OnGetAccountInfo = null;
                }
            },
            (PlayFabError getAccountInfoError) => {
                if (OnGetAccountInfo != null) {
                    OnGetAccountInfo(getAccountInfoError.Error);
                    OnGetAccountInfo = null;
                }
            }
        );
    }

    public void SubmitHighScore(string leaderboardName, int score) {
        // When logged out, a score for the main leaderboard is marked pending for the next account
        // refresh, and the call fails with NotAuthenticated.
        if (!IsLoggedIn()) {
            if(leaderboardName == SCORE_LEADERBOARD){
                InfiniteRunner.Game.DataManager.instance.SetShouldSubmitHighScoreToPlayFab(true);
            }
            if (OnSubmitHighScore != null) {
                OnSubmitHighScore(PlayFabErrorCode.NotAuthenticated);
            }
            return;
        }

        // Skips the request when the cached value is strictly higher. Example: cached 500 and
        // score 400 clears the flag and reports Success; a score of 500 is still submitted.
        if (_userStatistics.ContainsKey(leaderboardName) && _userStatistics[leaderboardName] > score) {
            if(leaderboardName == SCORE_LEADERBOARD){
                InfiniteRunner.Game.DataManager.instance.SetShouldSubmitHighScoreToPlayFab(false);
            }
            if (OnSubmitHighScore != null) {
                OnSubmitHighScore(PlayFabErrorCode.Success);
            }
            return;
        }
        // The flag is set before the request, so if the request fails the score is retried after
        // the next login.
        if(leaderboardName == SCORE_LEADERBOARD){
            InfiniteRunner.Game.DataManager.instance.SetShouldSubmitHighScoreToPlayFab(true);
        }
        RunCloudScriptRequest runCloudScriptRequest = new RunCloudScriptRequest
        {
            ActionId = "SubmitHighScore",
            Params = new { leaderboardName = leaderboardName, score = score }
        };
        PlayFabClientAPI.RunCloudScript(runCloudScriptRequest,
            (RunCloudScriptResult runCloudScriptResult) => {
                // The cache takes the submitted score even when it is lower than what the server
                // keeps; later comparisons use this value.
                if (!_userStatistics.ContainsKey(leaderboardName)) {
                    _userStatistics.Add(leaderboardName, score);
                }
                else {
                    _userStatistics[leaderboardName] = score;
                }
                PlayerPrefs.SetString(PLAYER_PREFS_USER_STATISTICS, JsonConvert.SerializeObject(_userStatistics));
                if(leaderboardName == SCORE_LEADERBOARD){
                    InfiniteRunner.Game.DataManager.instance.SetShouldSubmitHighScoreToPlayFab(false);
                }
                if (OnSubmitHighScore != null) {
                    OnSubmitHighScore(PlayFabErrorCode.Success);
                }
            },
            (PlayFabError runCloudScriptError) => {
                if (OnSubmitHighScore != null) {
                    OnSubmitHighScore(runCloudScriptError.Error);
                }
            }
        );
    }

    public void GetFriendsLeaderboard() {
        if (!IsLoggedIn()) {
            if (OnGetFriendsLeaderboard != null) {
                OnGetFriendsLeaderboard(PlayFabErrorCode.NotAuthenticated);
            }
            return;
        }

        RunCloudScriptRequest runCloudScriptRequest = new RunCloudScriptRequest
        {
            ActionId = "GetFriendsLeaderboard"
        };
        PlayFabClientAPI.RunCloudScript(runCloudScriptRequest,
            (RunCloudScriptResult runCloudScriptResult) => {
                LeaderboardEntry[] entries = JsonConvert.DeserializeObject<LeaderboardEntry[]> (runCloudScriptResult.Results.ToString());
                // Results are appended to LeaderboardsManager's list; this method does not clear
                // it first.
                foreach (LeaderboardEntry entry in entries) {
                    // For the current player's row, the Facebook id and display name come from the
                    // local session and account info, not from the server entry.
                    bool isMe = entry.PlayFabId == GetPlayFabId();
                    LeaderboardsManager.Instance.facebookUsers.Add(new FacebookUser {
                        id = isMe ? FacebookManager.Instance.GetFacebookId() : entry.FacebookId,
                        isMe = isMe,
                        name = isMe ? GetCurrentName() : entry.DisplayName,
                        score = entry.Score,
                        rank = entry.Position
                    });
                }
                if (OnGetFriendsLeaderboard != null) {
                    OnGetFriendsLeaderboard(PlayFabErrorCode.Success);
                }
            },
            (PlayFabError runCloudScriptError) => {
                if (OnGetFriendsLeaderboard != null) {
                    OnGetFriendsLeaderboard(runCloudScriptError.Error);
                }
            }
        );
    }

    public void GetCurrentPrizesAndResults() {
        if (!IsLoggedIn()) {
            if (OnGetCurrentPrizesAndResults != null) {
                OnGetCurrentPrizesAndResults(PlayFabErrorCode.NotAuthenticated);
            }
            return;
        }

        RunCloudScriptRequest runCloudScriptRequest = new RunCloudScriptRequest
        {
            ActionId = "GetCurrentPrizesAndResults",
            Params = new { region = _userRegion }
        };
        PlayFabClientAPI.RunCloudScript(runCloudScriptRequest,
            (RunCloudScriptResult runCloudScriptResult) => {
                Dictionary<string, object> results = JsonConvert.DeserializeObject<Dictionary<string, object>> (runCloudScriptResult.Results.ToString());
                // Both titleData and completedContests are read by key from the result and replace
                // the previous values.
                titleData = JsonConvert.DeserializeObject<Dictionary<string, string>> (results ["titleData"].ToString());
                completedContests = JsonConvert.DeserializeObject<List<string>> (results["completedContests"].ToString());
                if (OnGetCurrentPrizesAndResults != null) {
                    OnGetCurrentPrizesAndResults(PlayFabErrorCode.Success);
                }
            },
            (PlayFabError runCloudScriptError) => {
                if (OnGetCurrentPrizesAndResults != null) {
                    OnGetCurrentPrizesAndResults(runCloudScriptError.Error);
                }
            }
        );
    }

    public void UpdateUserData(Dictionary<string, string> data, bool updateStoredUserData = true) {
        if (!string.IsNullOrEmpty(_countryCode)) {
            // Adds to the caller's dictionary, which therefore changes; Dictionary.Add throws if
            // the caller already supplied a CountryCode key.
            data.Add ("CountryCode", _countryCode);
        }
        UpdateUserDataRequest updateUserDataRequest = new UpdateUserDataRequest
        {
            Data = data,
            Permission = UserDataPermission.Private
        };
        PlayFabClientAPI.UpdateUserData(updateUserDataRequest,
            (UpdateUserDataResult updateUserDataResult) => {
                if (updateStoredUserData) {
                    // When the cache is empty, the caller's dictionary becomes the cache itself,
                    // so later changes to it by the caller show up here.
                    if (_userData == null || _userData.Count == 0) {
                        _userData = data;
                    }
                    else {
                        // Otherwise it merges key by key: existing keys are overwritten and new
                        // ones added, and keys absent from data stay as they were.
                        foreach (var item in data) {
                            if (_userData.ContainsKey(item.Key)) {
                                _userData[item.Key] = item.Value;
                            }
                            else {
                                _userData.Add(item.Key, item.Value);
                            }
                        }
                    }
                    PlayerPrefs.SetString(PLAYER_PREFS_USER_DATA, JsonConvert.SerializeObject(_userData));
                }
                if (OnUpdateUserData != null) {
                    OnUpdateUserData(PlayFabErrorCode.Success);
                }
            },
            (PlayFabError updateUserDataError) => {
                if (OnUpdateUserData != null) {
                    OnUpdateUserData(updateUserDataError.Error);
                }
            }
        );
    }

    /// <summary>
    /// Sends no login check; the cloud script's boolean result maps true to Success and false to
    /// UnknownError.
    /// </summary>
    public void SubmitContestResult(string leaderboardName, int score) {
        RunCloudScriptRequest runCloudScriptRequest = new RunCloudScriptRequest
        {
            ActionId = "SubmitContestResult",
            Params = new { leaderboardName = leaderboardName, score = score }
        };
        PlayFabClientAPI.RunCloudScript(runCloudScriptRequest,
            (RunCloudScriptResult runCloudScriptResult) => {
                if (OnSubmitContestResult != null) {
                    // The cast expects Results to be a boolean; any other result type would make
                    // the cast throw.
                    OnSubmitContestResult((bool) runCloudScriptResult.Results ? PlayFabErrorCode.Success : PlayFabErrorCode.UnknownError);
                }
            },
            (PlayFabError runCloudScriptError) => {
                if (OnSubmitContestResult != null) {
                    OnSubmitContestResult(runCloudScriptError.Error);
                }
            }
        );
    }

    /// <summary>
    /// Reads an optional voucher and a required success flag from the cloud script result and
    /// reports that flag through OnOpenContestResult.
    /// </summary>
    public void OpenContestResult(string leaderboardName) {
        RunCloudScriptRequest runCloudScriptRequest = new RunCloudScriptRequest
        {
            ActionId = "OpenContestResult",
            Params = new { leaderboardName = leaderboardName }
        };
        PlayFabClientAPI.RunCloudScript(runCloudScriptRequest,
            (RunCloudScriptResult runCloudScriptResult) => {
                Dictionary<string, object> results = JsonConvert.DeserializeObject<Dictionary<string, object>> (runCloudScriptResult.Results.ToString());
                // Set to null when no voucher is returned, so a voucher from an earlier contest is
                // not shown again.
                voucher = results.ContainsKey("voucher") ? JsonConvert.DeserializeObject<VoucherData>(results["voucher"].ToString()) : null;
                if (OnOpenContestResult != null) {
                    OnOpenContestResult((bool) results["success"] ? PlayFabErrorCode.Success : PlayFabErrorCode.UnknownError);
                }
            },
            (PlayFabError runCloudScriptError) => {
                if (OnOpenContestResult != null) {
                    OnOpenContestResult(runCloudScriptError.Error);
                }
            }
        );
    }

    /// <summary>
    /// Prefers the Facebook full name, then the PlayFab username, and returns an empty string when
    /// neither is cached or no account is loaded.
    /// </summary>
    public string GetCurrentName() {
        if (_accountInfo != null) {
            if (_accountInfo.FacebookInfo != null && _accountInfo.FacebookInfo.FullName != null) {
                return _accountInfo.FacebookInfo.FullName;
            }
            else if (_accountInfo.Username != null) {
                return _accountInfo.Username;
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// Falls back to an "Email" entry in user data when account info lacks one, and returns an
    /// empty string when neither has it.
    /// </summary>
    public string GetCurrentEmail() {
        if (_accountInfo != null && _accountInfo.PrivateInfo != null && _accountInfo.PrivateInfo.Email != null) {
            return _accountInfo.PrivateInfo.Email;
        }
        else if (_userData.ContainsKey("Email") && _userData["Email"] != null) {
            return _userData["Email"];
        }
        return string.Empty;
    }

    /// <summary>
    /// Only stores the region; it takes effect on the next GetCurrentPrizesAndResults call.
    /// </summary>
    public void SetUserRegion(string region) {
       _userRegion = region;
    }

    /// <summary>
    /// Strictly greater is needed: with a cached 500, a score of 500 is not beaten and 501 is. A
    /// leaderboard with no cached value counts as beaten by any score.
    /// </summary>
    public bool HighScoreBeaten(string leaderboardName, int score) {
        return (!_userStatistics.ContainsKey(leaderboardName) || score > _userStatistics[leaderboardName]);
    }
}
