/*
 * Keeps one persistent MonoBehaviour that signs the player in to PlayFab, mirrors coin and
 * purchase flags between the device and PlayFab user data, and polls twenty per-level
 * leaderboards. Update first holds the game paused (Time.timeScale 0) while a login is resolved.
 * While the saved login flag is 1, it retries the stored credentials every 301 frames. Once logged
 * in, it uses the accumulated time field to refresh each level's leaderboard on its own second and
 * to save leaderboard text at fixed seconds. Refresh callbacks fill the LeaderboardLevelN
 * dictionaries, and showLeaderBoardLevel turns one of them into ranked name and time strings in
 * leaderBoardTxt and leaderBoardSureTxt. SaveLiderBoard writes those strings as XML,
 * LoadLiderBoardData reads them back in Awake, and login state is shared through the
 * "playfablogin" PlayerPrefs key and fields on playerPrefsDegerleri.control.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using PlayFab;
using PlayFab.ClientModels;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// Attach this to one scene object. Awake makes it the single instance in signOtomatik and keeps it
/// across scene loads. Update reads playerPrefsDegerleri.control on the first frame, so that
/// object's control instance must already exist when this component starts updating.
/// </summary>
public class SignInOtomatik : MonoBehaviour {

    /// <summary>
    /// Set by Awake to the first instance created. Any later instance destroys its own GameObject,
    /// so after a scene change other scripts can still reach the original through this field.
    /// </summary>
    public static SignInOtomatik signOtomatik;
    /// <summary>
    /// Number of seconds added to a level's next refresh second each time that level fires; it is
    /// set in the Inspector. With 30, level 1 refreshes at seconds 8, 38, 68 and so on. With 0, the
    /// target never moves past the current second, so the level fires on every frame of its first
    /// scheduled second and then never again.
    /// </summary>
    public int repeatTimer;
    /// <summary>
    /// Only setPlayfabUsername writes to this label, and each write checks for null first.
    /// </summary>
    private Text tempDebugText;
    private bool isAlreadyLogin;

    public int adsControl;

    /// <summary>
    /// Seconds summed from Time.deltaTime in Update. Its whole-second value, (int)time, is compared
    /// with each level's target in getleaderboardSayac and with the fixed save seconds.
    /// </summary>
    private float time;
    /// <summary>
    /// One slot per level, at index level number minus one. Start seeds each slot from the
    /// PlayerPrefs key "liderboardlevelN". Each refresh callback adds one per entry that has a
    /// display name. The pref itself is only ever set to 1, so after a restart each slot starts at
    /// 0 or 1, whatever count it reached before.
    /// </summary>
    public int[] liderboardSayac;

    /// <summary>
    /// True until a login or registration succeeds, or until Update finds no saved login. While it
    /// is true, Update forces Time.timeScale to 0 and runs the login branch instead of the
    /// leaderboard schedule. loginOnPlayFabError sets it back to true.
    /// </summary>
    Boolean firstLogin;
    /// <summary>
    /// Inspector references for the register and login UI. registerforPlayfab reads the username
    /// from register_username's text component and the password from register_password.text.
    /// loginmenu_loginBtnFunction reads both of its fields through .text.
    /// </summary>
    public InputField register_username;
    public InputField register_password;
    public InputField login_username;
    public InputField login_password;
    /// <summary>
    /// Shown by enableRegisterCanvas and by every login failure. Hidden by
    /// exitBtnfromRegistercanvas, by both success callbacks, and by Update on each frame while a
    /// saved special login is pending.
    /// </summary>
    public GameObject register_login_canvas;
    public GameObject registerMenu;
    public GameObject loginMenu;
    public GameObject registerMenu_RegsterBtn;
    /// <summary>
    /// Label for register feedback: Start writes a password hint, registerforPlayfab shows
    /// "Loading...", and OnPlayFabRegisterError replaces it with the mapped error message.
    /// </summary>
    public Text registermenu_warning;
    public Text loginmenu_warning;
    private float registermenu_yStart;
    /// <summary>
    /// Last register error message. OnPlayFabRegisterError resets it to empty before matching
    /// codes, so an error code it does not map leaves the warning label blank.
    /// </summary>
    private string registermenu_errorLabel = String.Empty;
    /// <summary>
    /// Captured by registerforPlayfab before the request is sent. OnRegisterResult stores this
    /// password because the result has none. manuelLoginwithRegisterUserName reuses the name and
    /// password when the name is already taken.
    /// </summary>
    private string registermenu_userNameField = String.Empty;
    private string registermenu_passwordField = String.Empty;
    private bool registermenu_isPassword = false;
    private bool registermenu_returnedError = false;
    private float loginmenu_yStart;
    /// <summary>
    /// Written by loginOnPlayFabError on every failure; codes it does not recognise get "Unknown
    /// Error.".
    /// </summary>
    private string loginmenu_errorLabel = String.Empty;
    /// <summary>
    /// Copied from the login inputs by loginmenu_loginBtnFunction, immediately before
    /// manuelLogInwithPlayfabUser reads them.
    /// </summary>
    private string loginmenu_userNameField = String.Empty;
    private string loginmenu_passwordField = String.Empty;
    private bool loginmenu_isPassword = true;
    private bool loginmenu_returnedError = false;
    /// <summary>
    /// Messages shown for PlayFab error codes. They are public, so values set in the Inspector
    /// replace these defaults. The register handler uses the first three. The login handler uses
    /// all of them except usernameNotAvailable.
    /// </summary>
    public string usernameNotAvailable = "That username is already taken.";
    public string invalidPassword = "Password is invalid (6-24 characters).";
    public string invalidUsername = "Username is invalid (3-24 characters).";
    public string accountNotFound = "That account could not be found.";
    public string accountBanned = "That account has been banned.";
    public string wrongPassword = "Wrong password for that user.";
    private bool registerbtnBool = false;
    private bool loginbtnBool = false;

    /// <summary>
    /// Keyed by name with uint values, like the per-level dictionaries below.
    /// </summary>
    Dictionary<string, uint> LeaderboardHighScores = new Dictionary<string, uint>();

    Dictionary<string, uint> adsDataList = new Dictionary<string, uint>();

    /// <summary>
    /// Top-ten entries per level, keyed by display name, or by PlayFab id when an entry has no
    /// display name. Each value is the raw statistic cast to uint. Each dictionary is cleared and
    /// refilled by its level's refresh callback and read by showLeaderBoardLevel.
    /// </summary>
    Dictionary<string, uint> LeaderboardLevel1 = new Dictionary<string, uint>();
    Dictionary<string, uint> LeaderboardLevel2 = new Dictionary<string, uint>();
    Dictionary<string, uint> LeaderboardLevel3 = new Dictionary<string, uint>();
    Dictionary<string, uint> LeaderboardLevel4 = new Dictionary<string, uint>();
    Dictionary<string, uint> LeaderboardLevel5 = new Dictionary<string, uint>();
    Dictionary<string, uint> LeaderboardLevel6 = new Dictionary<string, uint>();
    Dictionary<string, uint> LeaderboardLevel7 = new Dictionary<string, uint>();
    Dictionary<string, uint> LeaderboardLevel8 = new Dictionary<string, uint>();
    Dictionary<string, uint> LeaderboardLevel9 = new Dictionary<string, uint>();
    Dictionary<string, uint> LeaderboardLevel10 = new Dictionary<string, uint>();
    Dictionary<string, uint> LeaderboardLevel11 = new Dictionary<string, uint>();
    Dictionary<string, uint> LeaderboardLevel12 = new Dictionary<string, uint>();
    Dictionary<string, uint> LeaderboardLevel13 = new Dictionary<string, uint>();
    Dictionary<string, uint> LeaderboardLevel14 = new Dictionary<string, uint>();
    Dictionary<string, uint> LeaderboardLevel15 = new Dictionary<string, uint>();
    Dictionary<string, uint> LeaderboardLevel16 = new Dictionary<string, uint>();
    Dictionary<string, uint> LeaderboardLevel17 = new Dictionary<string, uint>();
    Dictionary<string, uint> LeaderboardLevel18 = new Dictionary<string, uint>();
    Dictionary<string, uint> LeaderboardLevel19 = new Dictionary<string, uint>();
    Dictionary<string, uint> LeaderboardLevel20 = new Dictionary<string, uint>();
    /// <summary>
    /// Credentials for the shared account that playfabDefaultUserLogin signs into and then stores
    /// as the player's own.
    /// </summary>
    private string defaultusername = "genericuser";
    private string defaultpassword = "genericpass";
    /// <summary>
    /// 200 slots, ten per level. Slot (level-1)*10 + (rank-1) holds the text "rank name"; for
    /// example, level 4 rank 1 is slot 30. Filled by showLeaderBoardLevel and by
    /// LoadLiderBoardData, and written to disk by SaveLiderBoard.
    /// </summary>
    public string[] leaderBoardTxt = new string[200];
    /// <summary>
    /// Same slot layout as leaderBoardTxt, holding the time text for that rank as produced by
    /// levelZamanDakikaSaniyeCevrim.
    /// </summary>
    public string[] leaderBoardSureTxt = new string[200];

    /// <summary>
    /// Next whole second at which each level refreshes. Start sets level N to 8 + 2*(N-1), so
    /// levels 1 to 20 first fire at seconds 8, 10, ..., 46. Update adds repeatTimer each time a
    /// level fires.
    /// </summary>
    private int[] getleaderboardSayac;
    /// <summary>
    /// Retry counts for failed UpdateUserData calls. Each failure while the count is below 2 sends
    /// again and adds one; each success resets the count to 0. A single send with no other send of
    /// the same kind running therefore makes at most three attempts.
    /// </summary>
    private int noadsSayac;
    private int coinSayac;
    /// <summary>
    /// One retry count per item, indexed by item number minus 2. adamSayac serves items 2-8,
    /// motorSayac items 2-11 and levelPaketSayac items 2-5, matching the lengths 7, 10 and 4 set in
    /// Start.
    /// </summary>
    private int[] adamSayac;
    private int[] motorSayac;
    private int[] levelPaketSayac;

    private int otologinsayac;
    /// <summary>
    /// Frame counter for the auto-login retry in Update. An attempt is made when the counter is 0,
    /// and it wraps from 301 back to 0, so attempts are 301 frames apart.
    /// </summary>
    private int playfab_login_timer;
    /// <summary>
    /// Singleton setup. The first instance survives scene loads and loads the saved leaderboard
    /// text immediately, before Start runs, so the text arrays hold last session's values from the
    /// start. Any later copy is destroyed.
    /// </summary>
    void Awake()
    {
        if (signOtomatik == null)
        {
            DontDestroyOnLoad(gameObject);
            signOtomatik = this;
            // Runs only for the instance that is kept. The two text arrays already exist from
            // their field initializers, so they can be filled this early.
            LoadLiderBoardData(); 
        }
        else if (signOtomatik != this)
        {
            // Removes a second copy that arrives with a newly loaded scene, so only one instance
            // drives login and leaderboard polling.
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Prepares the per-level counts, the staggered refresh schedule and the retry counters before
    /// the first Update. It also writes the register password hint, so registermenu_warning must be
    /// assigned in the Inspector.
    /// </summary>
    void Start () {

        liderboardSayac = new int[20];
        for (int i = 0; i < 20; i++)
        {
            int j = i + 1;
            // The key is "liderboardlevel" plus a number from 1 to 20; i=0 reads
            // "liderboardlevel1". GetInt returns 0 for a key that was never saved.
            liderboardSayac[i] = PlayerPrefs.GetInt("liderboardlevel" + j);
        }

        registermenu_warning.text = "Password must be at least 5 characters";

        adamSayac = new int[7];
        motorSayac = new int[10];
        levelPaketSayac = new int[4];

        // Starts the login phase of Update, which pauses the game until login is resolved.
        firstLogin = true;

        getleaderboardSayac = new int[20];

        for (int i = 0; i < 20; i++)
        {
            // Staggers the first refreshes two seconds apart: i=0 gives 8 and i=19 gives 46, so
            // the twenty leaderboard requests are spread over separate seconds.
            getleaderboardSayac[i] = 8 + (i * 2);
        }

        noadsSayac = 0;
        coinSayac = 0;
        // One loop of ten covers all three arrays. Indices 0-3 exist in all three, 4-6 only in
        // adamSayac and motorSayac, and 7-9 only in motorSayac, matching the lengths 4, 7 and 10.
        for (int i = 0; i < 10; i++)
        {
            if (i < 4)
            {
                levelPaketSayac[i] = 0;
                adamSayac[i] = 0;
                motorSayac[i] = 0;
            }
            else if (i > 3 && i < 7)
            {
                adamSayac[i] = 0;
                motorSayac[i] = 0;
            }
            else
            {
                motorSayac[i] = 0;
            }

        }

    }
	
	/// <summary>
	/// Runs in two phases. While firstLogin is true, it keeps the game paused and resolves login.
	/// After that, if the saved login flag is 1, it advances time and fires the scheduled refreshes
	/// and saves. When the flag is 0 after the first phase, nothing else happens here.
	/// </summary>
	void Update () {

        if (firstLogin == true)
        {
            // Forced to 0 on every frame of this phase. Only OnRegisterResult, OnLoginResult or
            // the no-login branch below set it back to 1.
            Time.timeScale = 0;

          
            // Together with the wrap below, this fires on the first frame and then every 301
            // frames, but only while is_user_special_login is true. otomatikSignInwithPlayFabUser
            // clears that flag when no credentials are stored, which stops further attempts.
            if (playfab_login_timer == 0)
            {
                if(playerPrefsDegerleri.control.is_user_special_login == true)
                {
                    otomatikSignInwithPlayFabUser();
                }
                
            }

            playfab_login_timer++;

            if (playfab_login_timer > 300) playfab_login_timer = 0;

            // A saved flag of 1 keeps this phase running until a login or register callback sets
            // firstLogin to false. If is_user_special_login is false at this point, nothing in
            // this branch ends the phase, and the game stays paused until the player logs in or
            // registers through the canvas.
            if (PlayerPrefs.GetInt("playfablogin") == 1)
            {
                time += Time.deltaTime;

                if (playerPrefsDegerleri.control.is_user_special_login == true)
                {
                    // Runs on every frame of this phase while the special-login flag holds. User
                    // data and the ads value are therefore requested repeatedly until
                    // OnLoginResult ends the phase. The canvas is also kept hidden during that
                    // wait.
                    GetUserData();
                    adsDatafromLeaderBoard();
                    register_login_canvas.SetActive(false);
                }   
            }
            else
            {
                // No saved login: the player is named "Player" and the game unpauses on the first
                // frame. loginOnPlayFabError sets the flag to 0 and firstLogin to true, so after a
                // failed login the next Update lands here and unpauses.
                PlayerPrefs.SetString("playerName", "Player");
                playerPrefsDegerleri.control.playerName = "Player";
                firstLogin = false;
                Time.timeScale = 1;
            }
        }
        

        else if (firstLogin == false && PlayerPrefs.GetInt("playfablogin") == 1)
        {
            // Second phase. Time keeps accumulating from whatever it already held, and every
            // schedule below is measured against it.
            time += Time.deltaTime;

            // Each level fires once when the whole-second value equals its target. Moving the
            // target forward by repeatTimer in the same frame stops it from firing again on later
            // frames of that second. Example with repeatTimer 30: level 1 fires at seconds 8, 38
            // and 68.
            if (getleaderboardSayac[0] == (int)time)
            {
                refreshLeaderboardlevel1();
                getleaderboardSayac[0] += repeatTimer;
            }

            if (getleaderboardSayac[1] == (int)time)
            {
                refreshLeaderboardlevel2();
                getleaderboardSayac[1] += repeatTimer;
            }

            // Level 3 first fires at second 12 (8 + 2*2), and later at 12 plus multiples of
            // repeatTimer.
            if (getleaderboardSayac[2] == (int)time)
            {
                refreshLeaderboardlevel3();
                getleaderboardSayac[2] += repeatTimer;
            }
            if (getleaderboardSayac[3] == (int)time)
            {
                refreshLeaderboardlevel4();
                getleaderboardSayac[3] += repeatTimer;
            }
            if (getleaderboardSayac[4] == (int)time)
            {
                refreshLeaderboardlevel5();
                getleaderboardSayac[4] += repeatTimer;
            }
            if (getleaderboardSayac[5] == (int)time)
            {
                refreshLeaderboardlevel6();
                getleaderboardSayac[5] += repeatTimer;
            }
            if (getleaderboardSayac[6] == (int)time)
            {
                refreshLeaderboardlevel7();
                getleaderboardSayac[6] += repeatTimer;
            }
            if (getleaderboardSayac[7] == (int)time)
            {
                refreshLeaderboardlevel8();
                getleaderboardSayac[7] += repeatTimer;
            }
            if (getleaderboardSayac[8] == (int)time)
            {
                refreshLeaderboardlevel9();
                getleaderboardSayac[8] += repeatTimer;
            }
            if (getleaderboardSayac[9] == (int)time)
            {
                refreshLeaderboardlevel10();
                getleaderboardSayac[9] += repeatTimer;
            }
            // Level 11 first fires at second 28 (8 + 2*10).
            if (getleaderboardSayac[10] == (int)time)
            {
                refreshLeaderboardlevel11();
                getleaderboardSayac[10] += repeatTimer;
            }
            if (getleaderboardSayac[11] == (int)time)
            {
                refreshLeaderboardlevel12();
                getleaderboardSayac[11] += repeatTimer;
            }
            if (getleaderboardSayac[12] == (int)time)
            {
                refreshLeaderboardlevel13();
                getleaderboardSayac[12] += repeatTimer;
            }
            if (getleaderboardSayac[13] == (int)time)
            {
                refreshLeaderboardlevel14();
                getleaderboardSayac[13] += repeatTimer;
            }
            if (getleaderboardSayac[14] == (int)time)
            {
                refreshLeaderboardlevel15();
                getleaderboardSayac[14] += repeatTimer;
            }
            if (getleaderboardSayac[15] == (int)time)
            {
                refreshLeaderboardlevel16();
                getleaderboardSayac[15] += repeatTimer;
            }
            if (getleaderboardSayac[16] == (int)time)
            {
                refreshLeaderboardlevel17();
                getleaderboardSayac[16] += repeatTimer;
            }
            if (getleaderboardSayac[17] == (int)time)
            {
                refreshLeaderboardlevel18();
                getleaderboardSayac[17] += repeatTimer;
            }
            if (getleaderboardSayac[18] == (int)time)
            {
                refreshLeaderboardlevel19();
                getleaderboardSayac[18] += repeatTimer;
            }
            // Level 20 is the last of the stagger and first fires at second 46 (8 + 2*19).
            if (getleaderboardSayac[19] == (int)time)
            {
                refreshLeaderboardlevel20();
                getleaderboardSayac[19] += repeatTimer;
            }

            // Each save runs on every frame of a matching second, not once, because nothing marks
            // it as done. The file holds only what showLeaderBoardLevel or LoadLiderBoardData put
            // in the text arrays, not the dictionaries the refreshes fill. A level therefore
            // reaches the file only after it has been shown at least once.
            if ((int)time == 7)
            {
                SaveLiderBoard();
            }

            if ((int)time == 13)
            {
                SaveLiderBoard();
            }
            if ((int)time == 21)
            {
                SaveLiderBoard();
            }
            if ((int)time == 29)
            {
                SaveLiderBoard();
            }
            if ((int)time == 37)
            {
                SaveLiderBoard();
            }
            if ((int)time == 45)
            {
                SaveLiderBoard();
            }
            // This also matches seconds 0, 90, 180 and so on, so saving continues at that interval
            // after the fixed early seconds.
            if ((int)time % 90 == 0)
            {
                SaveLiderBoard();
            }

               
        }

    }



    //register canvas
    public void enableRegisterCanvas()
    {
        // Opens the combined register and login canvas.
        register_login_canvas.SetActive(true);
    }

    /// <summary>
    /// Sends a PlayFab registration for the typed username and password under the title id held on
    /// playerPrefsDegerleri.control, without requiring an email. The result goes to
    /// OnRegisterResult or OnPlayFabRegisterError.
    /// </summary>
    public void registerforPlayfab()
    {

        // The two values come from different properties: the username from the displayed text
        // component, the password from InputField.text. With a password-type field, the displayed
        // text shows mask characters, so .text is the property that holds the typed password.
        registermenu_userNameField = register_username.textComponent.text;
        registermenu_passwordField = register_password.text;

        // Stays until a callback runs. Only the error handler rewrites this label; on success the
        // whole canvas is hidden instead.
        registermenu_warning.text = "Loading...";

        var request = new RegisterPlayFabUserRequest
        {
            TitleId = playerPrefsDegerleri.control.playfabTitleID,
            Username = registermenu_userNameField,
            Password = registermenu_passwordField,
            RequireBothUsernameAndEmail = false
        };

        Debug.Log(registermenu_userNameField);
        Debug.Log(registermenu_isPassword);

        PlayFabClientAPI.RegisterPlayFabUser(request, OnRegisterResult, OnPlayFabRegisterError);
        registerbtnBool = false;

    }

    /// <summary>
    /// Closes the canvas without touching login state, so a paused first-login phase stays paused.
    /// </summary>
    public void exitBtnfromRegistercanvas()
    {
        register_login_canvas.SetActive(false);
    }

    /// <summary>
    /// Treats the new account as logged in. It sets the saved flag and the login fields on control,
    /// stores the typed password, saves, ends the first-login phase, hides the UI and unpauses. It
    /// then asks PlayFab to set the display name to the registered username.
    /// </summary>
    public void OnRegisterResult(RegisterPlayFabUserResult result)
    {
        var request = new UpdateUserTitleDisplayNameRequest
        {
            DisplayName = result.Username
        };

        PlayerPrefs.SetInt("playfablogin", 1);
        playerPrefsDegerleri.control.playfabLogin = 1;
        playerPrefsDegerleri.control.playfabusername = result.Username;
        // Taken from registermenu_passwordField, which registerforPlayfab filled before sending,
        // because the registration result carries no password.
        playerPrefsDegerleri.control.playfabpassword = registermenu_passwordField;
        playerPrefsDegerleri.control.is_user_special_login = true;
        playerPrefsDegerleri.control.SavePlayerCoinData();
        firstLogin = false;
        registerbtnBool = false;
        // Hides the register button as well as the canvas.
        registerMenu_RegsterBtn.SetActive(false);
        register_login_canvas.SetActive(false);
        Time.timeScale = 1;

        // A failure here goes to the register error handler, which only maps the error code to a
        // message on the register warning. Login state set above stays in place.
        PlayFabClientAPI.UpdateUserTitleDisplayName(request, NameUpdated, OnPlayFabRegisterError);

    }

    /// <summary>
    /// Runs after the display name is set. It copies the name to control and to PlayerPrefs
    /// "playerName", then loads the user's saved data.
    /// </summary>
    public void NameUpdated(UpdateUserTitleDisplayNameResult result)
    {
        playerPrefsDegerleri.control.playerName = result.DisplayName;
        PlayerPrefs.SetString("playerName", result.DisplayName);
        GetUserData();
    }

    /// <summary>
    /// Maps register failures to a message on registermenu_warning. Because &amp;&amp; binds
    /// tighter than ||, each test reads as (InvalidParams with that detail key) or the specific
    /// code. Codes not listed leave the label empty.
    /// </summary>
    private void OnPlayFabRegisterError(PlayFabError error)
    {

        registermenu_returnedError = true;
        registermenu_errorLabel = string.Empty;
        if (error.Error == PlayFabErrorCode.InvalidParams && error.ErrorDetails.ContainsKey("Password") || error.Error == PlayFabErrorCode.InvalidPassword)
        {
            registermenu_errorLabel = invalidPassword;
            registerbtnBool = false;
        }

        else if (error.Error == PlayFabErrorCode.InvalidParams && error.ErrorDetails.ContainsKey("Username") || error.Error == PlayFabErrorCode.InvalidUsername)
        {
            registermenu_errorLabel = invalidUsername;
            registerbtnBool = false;
        }
        else if (error.Error == PlayFabErrorCode.UsernameNotAvailable)
        {
            registermenu_errorLabel = usernameNotAvailable;
            // A taken username is tried as a login with the same name and password. Registering an
            // existing account with its correct password therefore signs in through OnLoginResult;
            // a wrong password goes to loginOnPlayFabError, which shows the login canvas with its
            // own message.
            manuelLoginwithRegisterUserName();
            registerbtnBool = false;
        }
        registermenu_warning.text = registermenu_errorLabel;
    }

    //login canvas 

    void otomatikSignInwithPlayFabUser()
    {
        // Auto-login using the credentials stored on control, called from Update's first phase.
        var request = new LoginWithPlayFabRequest
        {
            Username = playerPrefsDegerleri.control.playfabusername,
            Password = playerPrefsDegerleri.control.playfabpassword,
            TitleId = playerPrefsDegerleri.control.playfabTitleID
        };

        playerPrefsDegerleri.control.SavePlayerCoinData();
        // An empty stored username or password turns off is_user_special_login and saves that.
        // Update's retry check requires the flag, so it stops calling this method.
        if (request.Username.Length > 0 && request.Password.Length > 0)
        {
            PlayFabClientAPI.LoginWithPlayFab(request, OnLoginResult, loginOnPlayFabError);
        }
        else
        {
            playerPrefsDegerleri.control.is_user_special_login = false;
            playerPrefsDegerleri.control.SavePlayerCoinData();
        }  
    }

    /// <summary>
    /// Logs into the shared default account and stores its credentials on control. Later
    /// auto-logins, and the player name set in OnLoginResult, then use that account.
    /// </summary>
    public void playfabDefaultUserLogin()
    {
        var request = new LoginWithPlayFabRequest
        {
            Username = defaultusername,
            Password = defaultpassword
        };

        playerPrefsDegerleri.control.playfabusername = request.Username;
        playerPrefsDegerleri.control.playfabpassword = request.Password;

        playerPrefsDegerleri.control.SavePlayerCoinData();

        // TitleId is added after the initializer, just before sending; the request is complete
        // only from this point.
        request.TitleId = playerPrefsDegerleri.control.playfabTitleID;
        PlayFabClientAPI.LoginWithPlayFab(request, OnLoginResult, loginOnPlayFabError);

    }

    /// <summary>
    /// Used when registration reports the name as taken. It logs in with the name and password
    /// captured by registerforPlayfab and saves them as the stored credentials.
    /// </summary>
    void manuelLoginwithRegisterUserName()
    {
        var request = new LoginWithPlayFabRequest
        {
            Username = registermenu_userNameField,
            Password = registermenu_passwordField,
            
        };

        playerPrefsDegerleri.control.playfabusername = request.Username;
        playerPrefsDegerleri.control.playfabpassword = request.Password;

        playerPrefsDegerleri.control.SavePlayerCoinData();

        request.TitleId = playerPrefsDegerleri.control.playfabTitleID;
        PlayFabClientAPI.LoginWithPlayFab(request, OnLoginResult, loginOnPlayFabError);
    }

    /// <summary>
    /// Logs in with the values copied by loginmenu_loginBtnFunction. When either is empty, nothing
    /// is sent and no warning is shown.
    /// </summary>
    void manuelLogInwithPlayfabUser()
    {
        loginbtnBool = false;
        if (loginmenu_userNameField.Length > 0 && loginmenu_passwordField.Length > 0)
        {
            var request = new LoginWithPlayFabRequest
            {
                Username = loginmenu_userNameField,
                Password = loginmenu_passwordField,
                
            };

            // Stored before the request because OnLoginResult reads playfabusername to set the
            // player name, so the typed name is the one shown.
            playerPrefsDegerleri.control.playfabusername = request.Username;
            playerPrefsDegerleri.control.playfabpassword = request.Password;

            playerPrefsDegerleri.control.SavePlayerCoinData();

            request.TitleId = playerPrefsDegerleri.control.playfabTitleID;
            PlayFabClientAPI.LoginWithPlayFab(request, OnLoginResult, loginOnPlayFabError);
        }
        
    }

    /// <summary>
    /// Shared success path for every login method here. It unpauses, sets the saved flag and
    /// control fields, uses the stored username as the player name, requests user data and the ads
    /// value, saves, ends the first-login phase and hides the canvas.
    /// </summary>
    void OnLoginResult(LoginResult result)
    {
        Time.timeScale = 1;
        PlayerPrefs.SetInt("playfablogin", 1);
        playerPrefsDegerleri.control.playfabLogin = 1;
        // The name shown is the stored login username, not the PlayFab display name. It is
        // whatever the calling login method last wrote to playfabusername.
        playerPrefsDegerleri.control.playerName = playerPrefsDegerleri.control.playfabusername;
        PlayerPrefs.SetString("playerName", playerPrefsDegerleri.control.playfabusername);
        playerPrefsDegerleri.control.is_user_special_login = true;
        GetUserData();
        adsDatafromLeaderBoard();
      
        playerPrefsDegerleri.control.SavePlayerCoinData();
        firstLogin = false;
        register_login_canvas.SetActive(false);

    }

    /// <summary>
    /// Shared failure path for every login method here. It clears the login flags, saves, shows the
    /// canvas and writes a message to loginmenu_warning. Setting firstLogin to true sends the next
    /// Update into the first phase, which, with the flag now 0, sets it false again and unpauses.
    /// </summary>
    public void loginOnPlayFabError(PlayFabError error)
    {
        playerPrefsDegerleri.control.is_user_special_login = false;
        firstLogin = true;
        PlayerPrefs.SetInt("playfablogin", 0);
        playerPrefsDegerleri.control.playfabLogin = 0;
        playerPrefsDegerleri.control.SavePlayerCoinData();

        register_login_canvas.SetActive(true);

        // Only these five cases get their own message. Any other code, including InvalidPassword
        // or InvalidUsername on their own, shows "Unknown Error.".
        if (error.Error == PlayFabErrorCode.InvalidParams && error.ErrorDetails.ContainsKey("Password"))
        {
            loginmenu_errorLabel = invalidPassword;
        }
            
        else if (error.Error == PlayFabErrorCode.InvalidParams && error.ErrorDetails.ContainsKey("Username"))
        {
            loginmenu_errorLabel = invalidUsername;
        }  
        else if ( error.Error == PlayFabErrorCode.AccountNotFound)
        {
            loginmenu_errorLabel = accountNotFound;
        }
        else if (error.Error == PlayFabErrorCode.AccountBanned)
        {
            loginmenu_errorLabel = accountBanned;
        }
        else if (error.Error == PlayFabErrorCode.InvalidUsernameOrPassword)
        {
            loginmenu_errorLabel = wrongPassword;
        }
        else
        {
            loginmenu_errorLabel = "Unknown Error.";
        }
        loginmenu_warning.text = loginmenu_errorLabel;

        
    }

    //shared functions
    private void validatePassword()
    {

        registermenu_isPassword = (registermenu_passwordField.Length > 5);

    }

    public void registerBtnFunction()
    {
        registerbtnBool = true;
        
    }

    public void registermenu_goToLoginMenu()
    {
        // Sets control.loginstate to 1 and saves it.
        playerPrefsDegerleri.control.loginstate = 1;
        playerPrefsDegerleri.control.SavePlayerCoinData();
        
    }

    /// <summary>
    /// Login button handler. It copies both inputs into the login fields and sends the login
    /// immediately.
    /// </summary>
    public void loginmenu_loginBtnFunction()
    {
        loginbtnBool = true;
        loginmenu_userNameField = login_username.text;
        loginmenu_passwordField = login_password.text;
        manuelLogInwithPlayfabUser();
    }

   

    private void otomatikSignIn()
    {

    }

    /// <summary>
    /// Sets the PlayFab display name to the platform social user's name, but only when the saved
    /// login flag is 1. The callbacks only report to tempDebugText.
    /// </summary>
    public void setPlayfabUsername()
    {
        if(PlayerPrefs.GetInt("playfablogin") == 1)
        {
            var request = new UpdateUserTitleDisplayNameRequest
            {
                DisplayName = Social.localUser.userName,
            };

            PlayFabClientAPI.UpdateUserTitleDisplayName(request,
                result =>
                {
                    if (tempDebugText != null) tempDebugText.text = "Complete";
                },
                error =>
                {
                    if (tempDebugText != null) tempDebugText.text = "error";
                }
             );
           
        }
        
    }

    /// <summary>
    /// Fetches PlayFab user data for the id stored in PlayerPrefs "playfabId" and copies recognised
    /// keys into control; Keys = null asks for all keys. Nothing is written when the data is empty
    /// or the request fails. playfabSuccess is set only after a non-empty result has been copied.
    /// </summary>
    public void GetUserData()
    {
       
        if (PlayerPrefs.GetInt("playfablogin") == 1)
        {
            var request = new GetUserDataRequest()
            {
                PlayFabId = PlayerPrefs.GetString("playfabId"),
                Keys = null
            };

            PlayFabClientAPI.GetUserData(request, result => {
                

                if (result.Data == null || result.Data.Count == 0)
                {
                   
                }
                else
                {
                    // Each value is parsed with int.Parse, so a non-numeric stored value throws
                    // inside this callback and the remaining keys are skipped. Keys that match no
                    // branch are ignored.
                    foreach (var item in result.Data)
                    {
                        if (item.Key == "coin")
                        {
                            playerPrefsDegerleri.control.playfabCoin = int.Parse(item.Value.Value);
                        }
                        else if (item.Key == "noads")
                        {
                            playerPrefsDegerleri.control.playfabNoAds = int.Parse(item.Value.Value);
                        }
                        else if (item.Key == "levelpaket2")
                        {
                            // Item keys start at 2, so the array index is the number minus 2:
                            // "levelpaket2" to "levelpaket5" fill slots 0-3.
                            // SendUserLevelPacketData writes the same keys.
                            playerPrefsDegerleri.control.playfabAlinanLevelPacket[0] = int.Parse(item.Value.Value);
                        }
                        else if (item.Key == "levelpaket3")
                        {
                            playerPrefsDegerleri.control.playfabAlinanLevelPacket[1] = int.Parse(item.Value.Value);
                        }
                        else if (item.Key == "levelpaket4")
                        {
                            playerPrefsDegerleri.control.playfabAlinanLevelPacket[2] = int.Parse(item.Value.Value);
                        }
                        else if (item.Key == "levelpaket5")
                        {
                            playerPrefsDegerleri.control.playfabAlinanLevelPacket[3] = int.Parse(item.Value.Value);
                        }
                        else if (item.Key == "motor2")
                        {
                            // "motor2" to "motor11" fill slots 0-9; for example, "motor5" lands in
                            // slot 3.
                            playerPrefsDegerleri.control.playfabAinanMotor[0] = int.Parse(item.Value.Value);
                        }
                        else if (item.Key == "motor3")
                        {
                            playerPrefsDegerleri.control.playfabAinanMotor[1] = int.Parse(item.Value.Value);
                        }
                        else if (item.Key == "motor4")
                        {
                            playerPrefsDegerleri.control.playfabAinanMotor[2] = int.Parse(item.Value.Value);
                        }
                        else if (item.Key == "motor5")
                        {
                            playerPrefsDegerleri.control.playfabAinanMotor[3] = int.Parse(item.Value.Value);
                        }
                        else if (item.Key == "motor6")
                        {
                            playerPrefsDegerleri.control.playfabAinanMotor[4] = int.Parse(item.Value.Value);
                        }
                        else if (item.Key == "motor7")
                        {
                            playerPrefsDegerleri.control.playfabAinanMotor[5] = int.Parse(item.Value.Value);
                        }
                        else if (item.Key == "motor8")
                        {
                            playerPrefsDegerleri.control.playfabAinanMotor[6] = int.Parse(item.Value.Value);
                        }
                        else if (item.Key == "motor9")
                        {
                            playerPrefsDegerleri.control.playfabAinanMotor[7] = int.Parse(item.Value.Value);
                        }
                        else if (item.Key == "motor10")
                        {
                            playerPrefsDegerleri.control.playfabAinanMotor[8] = int.Parse(item.Value.Value);
                        }
                        else if (item.Key == "motor11")
                        {
                            playerPrefsDegerleri.control.playfabAinanMotor[9] = int.Parse(item.Value.Value);
                        }
                        else if (item.Key == "adam2")
                        {
                            // "adam2" to "adam8" fill slots 0-6, using the same minus-two rule
                            // that SendUserDriverData applies to adamSayac.
                            playerPrefsDegerleri.control.playfabAlinanAdam[0] = int.Parse(item.Value.Value);
                        }
                        else if (item.Key == "adam3")
                        {
                            playerPrefsDegerleri.control.playfabAlinanAdam[1] = int.Parse(item.Value.Value);
                        }
                        else if (item.Key == "adam4")
                        {
                            playerPrefsDegerleri.control.playfabAlinanAdam[2] = int.Parse(item.Value.Value);
                        }
                        else if (item.Key == "adam5")
                        {
                            playerPrefsDegerleri.control.playfabAlinanAdam[3] = int.Parse(item.Value.Value);
                        }
                        else if (item.Key == "adam6")
                        {
                            playerPrefsDegerleri.control.playfabAlinanAdam[4] = int.Parse(item.Value.Value);
                        }
                        else if (item.Key == "adam7")
                        {
                            playerPrefsDegerleri.control.playfabAlinanAdam[5] = int.Parse(item.Value.Value);
                        }
                        else if (item.Key == "adam8")
                        {
                            playerPrefsDegerleri.control.playfabAlinanAdam[6] = int.Parse(item.Value.Value);
                        }
                    }
                    // Marks only that a non-empty result was copied; a result with no data leaves
                    // this flag as it was.
                    playerPrefsDegerleri.control.playfabSuccess = true;
                    
                } 
                
            }, error => {
                
            });
        }      
            
    }

    /// <summary>
    /// Requests the top ten entries of statistic "level1" and rebuilds LeaderboardLevel1 in the
    /// callback. Errors are ignored, so a failed request keeps the previous entries. Update first
    /// calls this at second 8.
    /// </summary>
    public void refreshLeaderboardlevel1()
    {
        var request = new GetLeaderboardRequest
        {
            MaxResultsCount = 10,
            StartPosition = 0,
            StatisticName = "level" + 1
        };
        PlayFabClientAPI.GetLeaderboard(request, result => {
            
                // Cleared only when a response arrives, so showLeaderBoardLevel(1) sees the old
                // list until then.
                LeaderboardLevel1.Clear();
                foreach (var item in result.Leaderboard)
                {
                    // Entries with a display name increase liderboardSayac[0] and set the
                    // "liderboardlevel1" pref to 1. Entries without one are keyed by PlayFab id
                    // and are not counted. Keys must be distinct within one response, because
                    // Dictionary.Add throws on a repeated key.
                    if (item.DisplayName != null)
                    {
                        // Casting a negative int to uint wraps it: a StatValue of -4523 is stored
                        // as 4294962773. showLeaderBoardLevel casts it back to int, which restores
                        // -4523, and then negates it to 4523.
                        LeaderboardLevel1.Add(item.DisplayName, (uint)item.StatValue);
                        liderboardSayac[0]++;                 
                        PlayerPrefs.SetInt("liderboardlevel1", 1);
                    }
                    else
                    {
                        LeaderboardLevel1.Add(item.PlayFabId, (uint)item.StatValue);
                    }
                }
           
        }, error => {
            
        });
    }

    /// <summary>
    /// Same steps as level 1, for statistic "level2" and LeaderboardLevel2, counting into
    /// liderboardSayac[1]. Update first calls it at second 10, and showLeaderBoardLevel(2) later
    /// writes slots 10-19.
    /// </summary>
    public void refreshLeaderboardlevel2()
    {
        var request = new GetLeaderboardRequest
        {
            MaxResultsCount = 10,
            StartPosition = 0,
            StatisticName = "level" + 2
        };
        PlayFabClientAPI.GetLeaderboard(request, result => {
            
                LeaderboardLevel2.Clear();
                foreach (var item in result.Leaderboard)
                {
                    if (item.DisplayName != null)
                    {
                        LeaderboardLevel2.Add(item.DisplayName, (uint)item.StatValue);
                        liderboardSayac[1]++;
                        PlayerPrefs.SetInt("liderboardlevel2", 1);
                    }
                    else
                    {
                        LeaderboardLevel2.Add(item.PlayFabId, (uint)item.StatValue);
                    }
                }            
          
        }, error => {
            
        });
    }

    /// <summary>
    /// Level 3 version: statistic "level3", liderboardSayac[2], first fired at second 12. Its ranks
    /// land in slots 20-29 when shown.
    /// </summary>
    public void refreshLeaderboardlevel3()
    {
        var request = new GetLeaderboardRequest
        {
            MaxResultsCount = 10,
            StartPosition = 0,
            StatisticName = "level" + 3
        };
        PlayFabClientAPI.GetLeaderboard(request, result => {
            
                LeaderboardLevel3.Clear();
                foreach (var item in result.Leaderboard)
                {
                    if (item.DisplayName != null)
                    {
                        LeaderboardLevel3.Add(item.DisplayName, (uint)item.StatValue);
                        liderboardSayac[2]++;
                        PlayerPrefs.SetInt("liderboardlevel3", 1);
                    }
                    else
                    {
                        LeaderboardLevel3.Add(item.PlayFabId, (uint)item.StatValue);
                    }
                }
            
          
        }, error => {
            
        });
    }

    /// <summary>
    /// Level 4 version: statistic "level4", liderboardSayac[3], first fired at second 14. Its ranks
    /// land in slots 30-39.
    /// </summary>
    public void refreshLeaderboardlevel4()
    {
        var request = new GetLeaderboardRequest
        {
            MaxResultsCount = 10,
            StartPosition = 0,
            StatisticName = "level" + 4
        };
        PlayFabClientAPI.GetLeaderboard(request, result => {
          
                LeaderboardLevel4.Clear();
                foreach (var item in result.Leaderboard)
                {
                    if (item.DisplayName != null)
                    {
                        LeaderboardLevel4.Add(item.DisplayName, (uint)item.StatValue);
                        liderboardSayac[3]++;
                        PlayerPrefs.SetInt("liderboardlevel4", 1);
                    }
                    else
                    {
                        LeaderboardLevel4.Add(item.PlayFabId, (uint)item.StatValue);
                    }
                }
           
        }, error => {
          
        });
    }

    /// <summary>
    /// Level 5 version: statistic "level5", liderboardSayac[4], first fired at second 16. Its ranks
    /// land in slots 40-49.
    /// </summary>
    public void refreshLeaderboardlevel5()
    {
        var request = new GetLeaderboardRequest
        {
            MaxResultsCount = 10,
            StartPosition = 0,
            StatisticName = "level" + 5
        };
        PlayFabClientAPI.GetLeaderboard(request, result => {
          
                LeaderboardLevel5.Clear();
                foreach (var item in result.Leaderboard)
                {
                    if (item.DisplayName != null)
                    {
                        LeaderboardLevel5.Add(item.DisplayName, (uint)item.StatValue);
                        liderboardSayac[4]++;
                        PlayerPrefs.SetInt("liderboardlevel5", 1);
                    }
                    else
                    {
                        LeaderboardLevel5.Add(item.PlayFabId, (uint)item.StatValue);
                    }
                }
           
        }, error => {
          
        });
    }

    /// <summary>
    /// Level 6 version: statistic "level6", liderboardSayac[5], first fired at second 18. Its ranks
    /// land in slots 50-59.
    /// </summary>
    public void refreshLeaderboardlevel6()
    {
        var request = new GetLeaderboardRequest
        {
            MaxResultsCount = 10,
            StartPosition = 0,
            StatisticName = "level" + 6
        };
        PlayFabClientAPI.GetLeaderboard(request, result => {
           
                LeaderboardLevel6.Clear();
                foreach (var item in result.Leaderboard)
                {
                    if (item.DisplayName != null)
                    {
                        LeaderboardLevel6.Add(item.DisplayName, (uint)item.StatValue);
                        liderboardSayac[5]++;
                        PlayerPrefs.SetInt("liderboardlevel6", 1);
                    }
                    else
                    {
                        LeaderboardLevel6.Add(item.PlayFabId, (uint)item.StatValue);
                    }
                }
           
        }, error => {
           
        });
    }

    /// <summary>
    /// Level 7 version: statistic "level7", liderboardSayac[6], first fired at second 20. Its ranks
    /// land in slots 60-69.
    /// </summary>
    public void refreshLeaderboardlevel7()
    {
        var request = new GetLeaderboardRequest
        {
            MaxResultsCount = 10,
            StartPosition = 0,
            StatisticName = "level" + 7
        };
        PlayFabClientAPI.GetLeaderboard(request, result => {
          
                LeaderboardLevel7.Clear();
                foreach (var item in result.Leaderboard)
                {
                    if (item.DisplayName != null)
                    {
                        LeaderboardLevel7.Add(item.DisplayName, (uint)item.StatValue);
                        liderboardSayac[6]++;
                        PlayerPrefs.SetInt("liderboardlevel7", 1);
                    }
                    else
                    {
                        LeaderboardLevel7.Add(item.PlayFabId, (uint)item.StatValue);
                    }
                }
           
        }, error => {
            
        });
    }


    /// <summary>
    /// Level 8 version: statistic "level8", liderboardSayac[7], first fired at second 22. Its ranks
    /// land in slots 70-79.
    /// </summary>
    public void refreshLeaderboardlevel8()
    {
        var request = new GetLeaderboardRequest
        {
            MaxResultsCount = 10,
            StartPosition = 0,
            StatisticName = "level" + 8
        };
        PlayFabClientAPI.GetLeaderboard(request, result => {
            
                LeaderboardLevel8.Clear();
                foreach (var item in result.Leaderboard)
                {
                    if (item.DisplayName != null)
                    {
                        LeaderboardLevel8.Add(item.DisplayName, (uint)item.StatValue);
                        liderboardSayac[7]++;
                        PlayerPrefs.SetInt("liderboardlevel8", 1);
                    }
                    else
                    {
                        LeaderboardLevel8.Add(item.PlayFabId, (uint)item.StatValue);
                    }
                }
         
        }, error => {
            
        });
    }

    /// <summary>
    /// Level 9 version: statistic "level9", liderboardSayac[8], first fired at second 24. Its ranks
    /// land in slots 80-89.
    /// </summary>
    public void refreshLeaderboardlevel9()
    {
        var request = new GetLeaderboardRequest
        {
            MaxResultsCount = 10,
            StartPosition = 0,
            StatisticName = "level" + 9
        };
        PlayFabClientAPI.GetLeaderboard(request, result => {
           
                LeaderboardLevel9.Clear();
                foreach (var item in result.Leaderboard)
                {
                    if (item.DisplayName != null)
                    {
                        LeaderboardLevel9.Add(item.DisplayName, (uint)item.StatValue);
                        liderboardSayac[8]++;
                        PlayerPrefs.SetInt("liderboardlevel9", 1);
                    }
                    else
                    {
                        LeaderboardLevel9.Add(item.PlayFabId, (uint)item.StatValue);
                    }
                }
         
        }, error => {
            
        });
    }

    /// <summary>
    /// Level 10 version: statistic "level10", liderboardSayac[9], first fired at second 26. Its
    /// ranks land in slots 90-99.
    /// </summary>
    public void refreshLeaderboardlevel10()
    {
        var request = new GetLeaderboardRequest
        {
            MaxResultsCount = 10,
            StartPosition = 0,
            StatisticName = "level" + 10
        };
        PlayFabClientAPI.GetLeaderboard(request, result => {
            
                LeaderboardLevel10.Clear();
                foreach (var item in result.Leaderboard)
                {
                    if (item.DisplayName != null)
                    {
                        LeaderboardLevel10.Add(item.DisplayName, (uint)item.StatValue);
                        liderboardSayac[9]++;
                        PlayerPrefs.SetInt("liderboardlevel10", 1);
                    }
                    else
                    {
                        LeaderboardLevel10.Add(item.PlayFabId, (uint)item.StatValue);
                    }
                }
         
        }, error => {
            
        });
    }

    /// <summary>
    /// Level 11 version: statistic "level11", liderboardSayac[10], first fired at second 28. Its
    /// ranks land in slots 100-109.
    /// </summary>
    public void refreshLeaderboardlevel11()
    {
        var request = new GetLeaderboardRequest
        {
            MaxResultsCount = 10,
            StartPosition = 0,
            StatisticName = "level" + 11
        };
        PlayFabClientAPI.GetLeaderboard(request, result => {
            
                LeaderboardLevel11.Clear();
                foreach (var item in result.Leaderboard)
                {
                    if (item.DisplayName != null)
                    {
                        LeaderboardLevel11.Add(item.DisplayName, (uint)item.StatValue);
                        liderboardSayac[10]++;
                        PlayerPrefs.SetInt("liderboardlevel11", 1);
                    }
                    else
                    {
                        LeaderboardLevel11.Add(item.PlayFabId, (uint)item.StatValue);
                    }
                }
           
        }, error => {
           
        });
    }

    /// <summary>
    /// Level 12 version: statistic "level12", liderboardSayac[11], first fired at second 30. Its
    /// ranks land in slots 110-119.
    /// </summary>
    public void refreshLeaderboardlevel12()
    {
        var request = new GetLeaderboardRequest
        {
            MaxResultsCount = 10,
            StartPosition = 0,
            StatisticName = "level" + 12
        };
        PlayFabClientAPI.GetLeaderboard(request, result => {
          
                LeaderboardLevel12.Clear();
                foreach (var item in result.Leaderboard)
                {
                    if (item.DisplayName != null)
                    {
                        LeaderboardLevel12.Add(item.DisplayName, (uint)item.StatValue);
                        liderboardSayac[11]++;
                        PlayerPrefs.SetInt("liderboardlevel12", 1);
                    }
                    else
                    {
                        LeaderboardLevel12.Add(item.PlayFabId, (uint)item.StatValue);
                    }
                }
          
        }, error => {
            
        });
    }

    /// <summary>
    /// Level 13 version: statistic "level13", liderboardSayac[12], first fired at second 32. Its
    /// ranks land in slots 120-129.
    /// </summary>
    public void refreshLeaderboardlevel13()
    {
        var request = new GetLeaderboardRequest
        {
            MaxResultsCount = 10,
            StartPosition = 0,
            StatisticName = "level" + 13
        };
        PlayFabClientAPI.GetLeaderboard(request, result => {
            
                LeaderboardLevel13.Clear();
                foreach (var item in result.Leaderboard)
                {
                    if (item.DisplayName != null)
                    {
                        LeaderboardLevel13.Add(item.DisplayName, (uint)item.StatValue);
                        liderboardSayac[12]++;
                        PlayerPrefs.SetInt("liderboardlevel13", 1);
                    }
                    else
                    {
                        LeaderboardLevel13.Add(item.PlayFabId, (uint)item.StatValue);
                    }
                }
           
        }, error => {
          
        });
    }

    /// <summary>
    /// Level 14 version: statistic "level14", liderboardSayac[13], first fired at second 34. Its
    /// ranks land in slots 130-139.
    /// </summary>
    public void refreshLeaderboardlevel14()
    {
        var request = new GetLeaderboardRequest
        {
            MaxResultsCount = 10,
            StartPosition = 0,
            StatisticName = "level" + 14
        };
        PlayFabClientAPI.GetLeaderboard(request, result => {
            
                LeaderboardLevel14.Clear();
                foreach (var item in result.Leaderboard)
                {
                    if (item.DisplayName != null)
                    {
                        LeaderboardLevel14.Add(item.DisplayName, (uint)item.StatValue);
                        liderboardSayac[13]++;
                        PlayerPrefs.SetInt("liderboardlevel14", 1);
                    }
                    else
                    {
                        LeaderboardLevel14.Add(item.PlayFabId, (uint)item.StatValue);
                    }
                }
          
        }, error => {
           
        });
    }

    /// <summary>
    /// Level 15 version: statistic "level15", liderboardSayac[14], first fired at second 36. Its
    /// ranks land in slots 140-149.
    /// </summary>
    public void refreshLeaderboardlevel15()
    {
        var request = new GetLeaderboardRequest
        {
            MaxResultsCount = 10,
            StartPosition = 0,
            StatisticName = "level" + 15
        };
        PlayFabClientAPI.GetLeaderboard(request, result => {
          
                LeaderboardLevel15.Clear();
                foreach (var item in result.Leaderboard)
                {
                    if (item.DisplayName != null)
                    {
                        LeaderboardLevel15.Add(item.DisplayName, (uint)item.StatValue);
                        liderboardSayac[14]++;
                        PlayerPrefs.SetInt("liderboardlevel15", 1);
                    }
                    else
                    {
                        LeaderboardLevel15.Add(item.PlayFabId, (uint)item.StatValue);
                    }
                }
           
        }, error => {
            
        });
    }
    /// <summary>
    /// Level 16 version: statistic "level16", liderboardSayac[15], first fired at second 38. Its
    /// ranks land in slots 150-159.
    /// </summary>
    public void refreshLeaderboardlevel16()
    {
        var request = new GetLeaderboardRequest
        {
            MaxResultsCount = 10,
            StartPosition = 0,
            StatisticName = "level" + 16
        };
        PlayFabClientAPI.GetLeaderboard(request, result => {
            LeaderboardLevel16.Clear();
            foreach (var item in result.Leaderboard)
            {
                if (item.DisplayName != null)
                {
                    LeaderboardLevel16.Add(item.DisplayName, (uint)item.StatValue);
                    liderboardSayac[15]++;
                    PlayerPrefs.SetInt("liderboardlevel16", 1);
                }
                else
                {
                    LeaderboardLevel16.Add(item.PlayFabId, (uint)item.StatValue);
                }
            }

        }, error => {

        });
    }

    /// <summary>
    /// Level 17 version: statistic "level17", liderboardSayac[16], first fired at second 40. Its
    /// ranks land in slots 160-169.
    /// </summary>
    public void refreshLeaderboardlevel17()
    {
        var request = new GetLeaderboardRequest
        {
            MaxResultsCount = 10,
            StartPosition = 0,
            StatisticName = "level" + 17
        };
        PlayFabClientAPI.GetLeaderboard(request, result => {
            LeaderboardLevel17.Clear();
            foreach (var item in result.Leaderboard)
            {
                if (item.DisplayName != null)
                {
                    LeaderboardLevel17.Add(item.DisplayName, (uint)item.StatValue);
                    liderboardSayac[16]++;
                    PlayerPrefs.SetInt("liderboardlevel17", 1);
                }
                else
                {
                    LeaderboardLevel17.Add(item.PlayFabId, (uint)item.StatValue);
                }
            }

        }, error => {

        });
    }

    /// <summary>
    /// Level 18 version: statistic "level18", liderboardSayac[17], first fired at second 42. Its
    /// ranks land in slots 170-179.
    /// </summary>
    public void refreshLeaderboardlevel18()
    {
        var request = new GetLeaderboardRequest
        {
            MaxResultsCount = 10,
            StartPosition = 0,
            StatisticName = "level" + 18
        };
        PlayFabClientAPI.GetLeaderboard(request, result => {
            LeaderboardLevel18.Clear();
            foreach (var item in result.Leaderboard)
            {
                if (item.DisplayName != null)
                {
                    LeaderboardLevel18.Add(item.DisplayName, (uint)item.StatValue);
                    liderboardSayac[17]++;
                    PlayerPrefs.SetInt("liderboardlevel18", 1);
                }
                else
                {
                    LeaderboardLevel18.Add(item.PlayFabId, (uint)item.StatValue);
                }
            }

        }, error => {

        });
    }


    /// <summary>
    /// Level 19 version: statistic "level19", liderboardSayac[18], first fired at second 44. Its
    /// ranks land in slots 180-189.
    /// </summary>
    public void refreshLeaderboardlevel19()
    {
        var request = new GetLeaderboardRequest
        {
            MaxResultsCount = 10,
            StartPosition = 0,
            StatisticName = "level" + 19
        };
        PlayFabClientAPI.GetLeaderboard(request, result => {
            LeaderboardLevel19.Clear();
            foreach (var item in result.Leaderboard)
            {
                if (item.DisplayName != null)
                {
                    LeaderboardLevel19.Add(item.DisplayName, (uint)item.StatValue);
                    liderboardSayac[18]++;
                    PlayerPrefs.SetInt("liderboardlevel19", 1);
                }
                else
                {
                    LeaderboardLevel19.Add(item.PlayFabId, (uint)item.StatValue);
                }
            }

        }, error => {

        });
    }

    /// <summary>
    /// Level 20 version: statistic "level20", liderboardSayac[19], first fired at second 46, the
    /// last of the stagger. Its ranks land in slots 190-199, the end of both text arrays.
    /// </summary>
    public void refreshLeaderboardlevel20()
    {
        var request = new GetLeaderboardRequest
        {
            MaxResultsCount = 10,
            StartPosition = 0,
            StatisticName = "level" + 20
        };
        PlayFabClientAPI.GetLeaderboard(request, result => {
            LeaderboardLevel20.Clear();
            foreach (var item in result.Leaderboard)
            {
                if (item.DisplayName != null)
                {
                    LeaderboardLevel20.Add(item.DisplayName, (uint)item.StatValue);
                    liderboardSayac[19]++;
                    PlayerPrefs.SetInt("liderboardlevel20", 1);
                }
                else
                {
                    LeaderboardLevel20.Add(item.PlayFabId, (uint)item.StatValue);
                }
            }
        }, error => {

        });
    }

    /// <summary>
    /// Formats a value as minutes:seconds:last-two-digits, padding each part to at least two
    /// digits. The value divided by 100 gives whole seconds, and both branches compute it the same
    /// way. For example, 12345 gives 123 seconds, so "02:03:45", and 4523 gives "00:45:23".
    /// </summary>
    string levelZamanDakikaSaniyeCevrim(int currentLevelTime)
    {
        int toplamsaniye;
        if (currentLevelTime < 300)
        {
            toplamsaniye = currentLevelTime / 100;

        }
        else
        {
            toplamsaniye = (currentLevelTime / 100);

        }

        string dakika;
        string saniye;
        string salise;
        dakika = (toplamsaniye / 60).ToString();
        // Padding adds at most one zero, so 100 or more minutes show three digits; 600000 gives
        // 6000 seconds and "100:00:00".
        if (dakika.Length == 1) dakika = "0" + dakika;
        saniye = (toplamsaniye % 60).ToString();
        if (saniye.Length == 1) saniye = "0" + saniye;
        // A negative input produces negative parts: -4523 gives -45 seconds, 0 minutes and
        // remainder -23, formatted as "00:-45:-23". showLeaderBoardLevel negates the statistic
        // before calling this, so a positive statistic arrives here negative.
        salise = (currentLevelTime % 100).ToString();
        if (salise.Length == 1) salise = "0" + salise;

        return dakika + ":" + saniye + ":" + salise;
    }

    /// <summary>
    /// When the saved login flag is 1, writes 0 to the signed-in player's "BestTime" statistic.
    /// Both callbacks are empty, so the outcome is not reported.
    /// </summary>
    public void UpdateADsDataStatistic()
    {
        if (PlayerPrefs.GetInt("playfablogin") == 1)
        {
            var request = new UpdatePlayerStatisticsRequest
            {
                Statistics = new List<StatisticUpdate> {
            new StatisticUpdate { StatisticName = "BestTime", Value = 0}
         }
            };

            PlayFabClientAPI.UpdatePlayerStatistics(request,
                result =>
                {

                },
                error =>
                {

                }
            );
        }
    }

    /// <summary>
    /// When logged in, reads the single top entry of "BestTime". ConstructLeaderboardforAds copies
    /// its value into control.adsControlfromPlayFab.
    /// </summary>
    public void adsDatafromLeaderBoard()
    {
        if (PlayerPrefs.GetInt("playfablogin") == 1)
        {
            var request2 = new GetLeaderboardRequest
            {
                MaxResultsCount = 1,
                StartPosition = 0,
                StatisticName = "BestTime"
            };
            PlayFabClientAPI.GetLeaderboard(request2, ConstructLeaderboardforAds, error => { });
        }

    }

    /// <summary>
    /// With MaxResultsCount 1, the loop runs at most once, so an empty leaderboard leaves
    /// adsControlfromPlayFab unchanged. Both branches assign the same value, so whether the entry
    /// has a display name makes no difference.
    /// </summary>
    void ConstructLeaderboardforAds(GetLeaderboardResult result)
    {
        adsDataList.Clear();
        foreach (var item in result.Leaderboard)
        {
            if (item.DisplayName != null)
            {
                playerPrefsDegerleri.control.adsControlfromPlayFab = (int)item.StatValue;
            }
            else
            {
                playerPrefsDegerleri.control.adsControlfromPlayFab = (int)item.StatValue;
            }
        }
    }

    /// <summary>
    /// Stores the coin amount under user-data key "coin", which GetUserData reads back into
    /// control.playfabCoin. Skipped entirely when the saved login flag is not 1.
    /// </summary>
    public void SendUserCoinData(int coin)
    {
        if (PlayerPrefs.GetInt("playfablogin") == 1)
        {

            var request = new UpdateUserDataRequest()
            {
                Data = new Dictionary<string, string> {
                    { "coin", coin.ToString() },
                }
            };
            PlayFabClientAPI.UpdateUserData(request, result => {

                coinSayac = 0;

            }, error => {
                // Retries send control.coin as it is at that moment, not the original argument, so
                // a retry carries any coins added meanwhile. Trace: failures at counts 0 and 1
                // each send again; after two failed retries the count is 2 and the next failure
                // stops.
                if(coinSayac <2)
                {
                    SendUserCoinData(playerPrefsDegerleri.control.coin);
                    coinSayac++;
                }
            });
        }
    }

    /// <summary>
    /// Writes "noads" = "1". The value is fixed, so this can only turn the flag on.
    /// </summary>
    public void SendUserNoAdsData()
    {

        if (PlayerPrefs.GetInt("playfablogin") == 1)
        {

            var request = new UpdateUserDataRequest()
            {
                Data = new Dictionary<string, string> {
                    { "noads", 1.ToString() },
                }
            };
            PlayFabClientAPI.UpdateUserData(request, result => {
                noadsSayac = 0;

            }, error => {
                // Same retry rule as the coin send: up to two resends after a failure, with the
                // count reset on success.
                if (noadsSayac < 2)
                {
                    SendUserNoAdsData();
                    noadsSayac++;
                }

            });
        }
    }

    /// <summary>
    /// Writes "levelpaketN" = "1". N-2 indexes levelPaketSayac, whose length of 4 allows N from 2
    /// to 5; N=3 uses slot 1.
    /// </summary>
    public void SendUserLevelPacketData(int levelPaketNumber)
    {
        if (PlayerPrefs.GetInt("playfablogin") == 1)
        {

            var request = new UpdateUserDataRequest()
            {
                Data = new Dictionary<string, string> {
                    { "levelpaket"+levelPaketNumber, 1.ToString() },
                }
            };

            PlayFabClientAPI.UpdateUserData(request, result => {

                // The index is only computed inside the callbacks, so an N outside 2-5 still sends
                // the request and then throws when the callback runs.
                levelPaketSayac[levelPaketNumber - 2] = 0;

            }, error => {
                if (levelPaketSayac[levelPaketNumber - 2] < 2)
                {
                    SendUserLevelPacketData(levelPaketNumber);
                    levelPaketSayac[levelPaketNumber - 2]++;
                }
            });
        }
    }

    /// <summary>
    /// Writes "motorN" = "1" for N from 2 to 11, tracking retries in motorSayac[N-2]; GetUserData
    /// maps the same keys back to control.
    /// </summary>
    public void SendUserMotorData(int alinanMotor)
    {
        if (PlayerPrefs.GetInt("playfablogin") == 1)
        {

            var request = new UpdateUserDataRequest()
            {
                Data = new Dictionary<string, string> {
                    { "motor"+alinanMotor, 1.ToString() },
                }
            };

            PlayFabClientAPI.UpdateUserData(request, result => {

                motorSayac[alinanMotor - 2] = 0;

            }, error => {
                if (motorSayac[alinanMotor-2] < 2)
                {
                    SendUserMotorData(alinanMotor);
                    motorSayac[alinanMotor - 2]++;
                }
            });
        }
    }

    /// <summary>
    /// Writes "adamN" = "1" for N from 2 to 8, tracking retries in adamSayac[N-2]. The key prefix
    /// matches what GetUserData reads.
    /// </summary>
    public void SendUserDriverData(int alinanAdam)
    {
        if (PlayerPrefs.GetInt("playfablogin") == 1)
        {

            var request = new UpdateUserDataRequest()
            {
                Data = new Dictionary<string, string> {
                    { "adam"+alinanAdam, 1.ToString() },
                }
            };

            PlayFabClientAPI.UpdateUserData(request, result => {

                adamSayac[alinanAdam - 2] = 0;

            }, error => {
                if (adamSayac[alinanAdam - 2] < 2)
                {
                    SendUserDriverData(alinanAdam);
                    adamSayac[alinanAdam - 2]++;
                }
            });
        }
    }

    /// <summary>
    /// Adds 100 coins, sets control.noads to 1, saves locally, then pushes both values to PlayFab.
    /// When not logged in, the sends do nothing and only the local change remains.
    /// </summary>
    public void coinArtir()
    {
        playerPrefsDegerleri.control.coin += 100;
        playerPrefsDegerleri.control.noads = 1;
        playerPrefsDegerleri.control.SavePlayerCoinData();
        SendUserCoinData(playerPrefsDegerleri.control.coin);
        SendUserNoAdsData();

    }

    /// <summary>
    /// Marks control.levelpacket[1] and sends level packet 3. Index 1 and number 3 line up through
    /// the same minus-two rule the send uses.
    /// </summary>
    public void LevelPAcketAl()
    {
        playerPrefsDegerleri.control.levelpacket[1] = 1;
        SendUserLevelPacketData(3);
    }

    /// <summary>
    /// Turns a level's cached dictionary into ranked text. Entry k (counting from 0) writes "k+1
    /// key" to leaderBoardTxt[(level-1)*10 + k] and its formatted time to the same slot of
    /// leaderBoardSureTxt. Runs only when logged in.
    /// </summary>
    public void showLeaderBoardLevel(int levelnumber)
    {
        if (PlayerPrefs.GetInt("playfablogin") == 1)
        {
            // A level outside 1-20 matches no case and keeps this empty dictionary, so nothing is
            // written for it.
            Dictionary<string, uint> levelleaderBoard = new Dictionary<string, uint>();

            switch (levelnumber)
            {
                case 1:

                    levelleaderBoard = LeaderboardLevel1;

                    break;
                case 2:
                    levelleaderBoard = LeaderboardLevel2;
                    break;
                case 3:

                    levelleaderBoard = LeaderboardLevel3;

                    break;
                case 4:

                    levelleaderBoard = LeaderboardLevel4;

                    break;

                case 5:

                    levelleaderBoard = LeaderboardLevel5;

                    break;
                case 6:
                    levelleaderBoard = LeaderboardLevel6;
                    break;
                case 7:
                    levelleaderBoard = LeaderboardLevel7;
                    break;
                case 8:
                    levelleaderBoard = LeaderboardLevel8;
                    break;
                case 9:
                    levelleaderBoard = LeaderboardLevel9;
                    break;
                case 10:
                    levelleaderBoard = LeaderboardLevel10;
                    break;
                case 11:
                    levelleaderBoard = LeaderboardLevel11;
                    break;
                case 12:
                    levelleaderBoard = LeaderboardLevel12;
                    break;
                case 13:
                    levelleaderBoard = LeaderboardLevel13;
                    break;
                case 14:
                    levelleaderBoard = LeaderboardLevel14;
                    break;
                case 15:

                    levelleaderBoard = LeaderboardLevel15;

                    break;
                case 16:
                    levelleaderBoard = LeaderboardLevel16;
                    break;

                case 17:
                    levelleaderBoard = LeaderboardLevel17;
                    break;

                case 18:
                    levelleaderBoard = LeaderboardLevel18;
                    break;
                case 19:
                    levelleaderBoard = LeaderboardLevel19;
                    break;
                case 20:

                    levelleaderBoard = LeaderboardLevel20;

                    break;

            }


            uint sayacOyuncu = 0;
            // Rank follows the dictionary's enumeration order. A level with fewer than ten entries
            // leaves its remaining slots with their earlier text.
            foreach (var item in levelleaderBoard)
            {
                int itemInt = (int)item.Value;
                // The stored value is negated before formatting: a statistic of -4523 becomes 4523
                // and is shown as "00:45:23".
                itemInt = itemInt * -1;

                // Only ranks 0-9 are written. Each refresh requests at most ten entries, so no
                // later rank occurs.
                switch (sayacOyuncu)
                {
                    case 0:
                        // Level 3, first entry: slot 20 receives "1 " followed by the key, and
                        // leaderBoardSureTxt[20] receives its time.
                        leaderBoardTxt[(levelnumber - 1) * 10] = (sayacOyuncu + 1) + " " + item.Key;
                        leaderBoardSureTxt[(levelnumber - 1) * 10] = levelZamanDakikaSaniyeCevrim(itemInt);
                        break;
                    case 1:
                        leaderBoardTxt[(levelnumber - 1) * 10 + 1] = (sayacOyuncu + 1) + " " + item.Key;
                        leaderBoardSureTxt[(levelnumber - 1) * 10 + 1] = levelZamanDakikaSaniyeCevrim(itemInt);
                        break;
                    case 2:
                        leaderBoardTxt[(levelnumber - 1) * 10 + 2] = (sayacOyuncu + 1) + " " + item.Key;
                        leaderBoardSureTxt[(levelnumber - 1) * 10 + 2] = levelZamanDakikaSaniyeCevrim(itemInt);
                        break;
                    case 3:
                        leaderBoardTxt[(levelnumber - 1) * 10 + 3] = (sayacOyuncu + 1) + " " + item.Key;
                        leaderBoardSureTxt[(levelnumber - 1) * 10 + 3] = levelZamanDakikaSaniyeCevrim(itemInt);
                        break;
                    case 4:
                        leaderBoardTxt[(levelnumber - 1) * 10 + 4] = (sayacOyuncu + 1) + " " + item.Key;
                        leaderBoardSureTxt[(levelnumber - 1) * 10 + 4] = levelZamanDakikaSaniyeCevrim(itemInt);
                        break;
                    case 5:
                        leaderBoardTxt[(levelnumber - 1) * 10 + 5] = (sayacOyuncu + 1) + " " + item.Key;
                        leaderBoardSureTxt[(levelnumber - 1) * 10 + 5] = levelZamanDakikaSaniyeCevrim(itemInt);
                        break;
                    case 6:
                        leaderBoardTxt[(levelnumber - 1) * 10 + 6] = (sayacOyuncu + 1) + " " + item.Key;
                        leaderBoardSureTxt[(levelnumber - 1) * 10 + 6] = levelZamanDakikaSaniyeCevrim(itemInt);
                        break;
                    case 7:
                        leaderBoardTxt[(levelnumber - 1) * 10 + 7] = (sayacOyuncu + 1) + " " + item.Key;
                        leaderBoardSureTxt[(levelnumber - 1) * 10 + 7] = levelZamanDakikaSaniyeCevrim(itemInt);
                        break;
                    case 8:
                        leaderBoardTxt[(levelnumber - 1) * 10 + 8] = (sayacOyuncu + 1) + " " + item.Key;
                        leaderBoardSureTxt[(levelnumber - 1) * 10 + 8] = levelZamanDakikaSaniyeCevrim(itemInt);
                        break;
                    case 9:
                        leaderBoardTxt[(levelnumber - 1) * 10 + 9] = (sayacOyuncu + 1) + " " + item.Key;
                        leaderBoardSureTxt[(levelnumber - 1) * 10 + 9] = levelZamanDakikaSaniyeCevrim(itemInt);
                        break;
                }

                sayacOyuncu++;


            }

        }

    }
    /// <summary>
    /// Writes both text arrays to motorcrossliderboard.dat under Application.persistentDataPath as
    /// one XML-serialized liderboardText object. File.Create replaces any earlier file. Field
    /// lvlN_M takes leaderBoardTxt[(N-1)*10 + M-1], and lvlNsureM takes the same slot of
    /// leaderBoardSureTxt.
    /// </summary>
    public void SaveLiderBoard()
    {
        XmlSerializer serializer = new XmlSerializer(typeof(liderboardText));
        // The path must stay identical to the one LoadLiderBoardData checks, or saved text will
        // not be found on the next launch.
        FileStream myfile = File.Create(Application.persistentDataPath + "/motorcrossliderboard.dat");

        liderboardText data = new liderboardText();

        // Level 1, ranks 1-10, come from slots 0-9.
        data.lvl1_1 = leaderBoardTxt[0];
        data.lvl1_2 = leaderBoardTxt[1];
        data.lvl1_3 = leaderBoardTxt[2];
        data.lvl1_4 = leaderBoardTxt[3];
        data.lvl1_5 = leaderBoardTxt[4];
        data.lvl1_6 = leaderBoardTxt[5];
        data.lvl1_7 = leaderBoardTxt[6];
        data.lvl1_8 = leaderBoardTxt[7];
        data.lvl1_9 = leaderBoardTxt[8];
        data.lvl1_10 = leaderBoardTxt[9];

        // Level 2 starts at slot 10; each level's block begins ten slots after the previous one.
        data.lvl2_1 = leaderBoardTxt[10];
        data.lvl2_2 = leaderBoardTxt[11];
        data.lvl2_3 = leaderBoardTxt[12];
        data.lvl2_4 = leaderBoardTxt[13];
        data.lvl2_5 = leaderBoardTxt[14];
        data.lvl2_6 = leaderBoardTxt[15];
        data.lvl2_7 = leaderBoardTxt[16];
        data.lvl2_8 = leaderBoardTxt[17];
        data.lvl2_9 = leaderBoardTxt[18];
        data.lvl2_10 = leaderBoardTxt[19];

        data.lvl3_1 = leaderBoardTxt[20];
        data.lvl3_2 = leaderBoardTxt[21];
        data.lvl3_3 = leaderBoardTxt[22];
        data.lvl3_4 = leaderBoardTxt[23];
        data.lvl3_5 = leaderBoardTxt[24];
        data.lvl3_6 = leaderBoardTxt[25];
        data.lvl3_7 = leaderBoardTxt[26];
        data.lvl3_8 = leaderBoardTxt[27];
        data.lvl3_9 = leaderBoardTxt[28];
        data.lvl3_10 = leaderBoardTxt[29];

        data.lvl4_1 = leaderBoardTxt[30];
        data.lvl4_2 = leaderBoardTxt[31];
        data.lvl4_3 = leaderBoardTxt[32];
        data.lvl4_4 = leaderBoardTxt[33];
        data.lvl4_5 = leaderBoardTxt[34];
        data.lvl4_6 = leaderBoardTxt[35];
        data.lvl4_7 = leaderBoardTxt[36];
        data.lvl4_8 = leaderBoardTxt[37];
        data.lvl4_9 = leaderBoardTxt[38];
        data.lvl4_10 = leaderBoardTxt[39];

        data.lvl5_1 = leaderBoardTxt[40];
        data.lvl5_2 = leaderBoardTxt[41];
        data.lvl5_3 = leaderBoardTxt[42];
        data.lvl5_4 = leaderBoardTxt[43];
        data.lvl5_5 = leaderBoardTxt[44];
        data.lvl5_6 = leaderBoardTxt[45];
        data.lvl5_7 = leaderBoardTxt[46];
        data.lvl5_8 = leaderBoardTxt[47];
        data.lvl5_9 = leaderBoardTxt[48];
        data.lvl5_10 = leaderBoardTxt[49];

        data.lvl6_1 = leaderBoardTxt[50];
        data.lvl6_2 = leaderBoardTxt[51];
        data.lvl6_3 = leaderBoardTxt[52];
        data.lvl6_4 = leaderBoardTxt[53];
        data.lvl6_5 = leaderBoardTxt[54];
        data.lvl6_6 = leaderBoardTxt[55];
        data.lvl6_7 = leaderBoardTxt[56];
        data.lvl6_8 = leaderBoardTxt[57];
        data.lvl6_9 = leaderBoardTxt[58];
        data.lvl6_10 = leaderBoardTxt[59];

        data.lvl7_1 = leaderBoardTxt[60];
        data.lvl7_2 = leaderBoardTxt[61];
        data.lvl7_3 = leaderBoardTxt[62];
        data.lvl7_4 = leaderBoardTxt[63];
        data.lvl7_5 = leaderBoardTxt[64];
        data.lvl7_6 = leaderBoardTxt[65];
        data.lvl7_7 = leaderBoardTxt[66];
        data.lvl7_8 = leaderBoardTxt[67];
        data.lvl7_9 = leaderBoardTxt[68];
        data.lvl7_10 = leaderBoardTxt[69];

        data.lvl8_1 = leaderBoardTxt[70];
        data.lvl8_2 = leaderBoardTxt[71];
        data.lvl8_3 = leaderBoardTxt[72];
        data.lvl8_4 = leaderBoardTxt[73];
        data.lvl8_5 = leaderBoardTxt[74];
        data.lvl8_6 = leaderBoardTxt[75];
        data.lvl8_7 = leaderBoardTxt[76];
        data.lvl8_8 = leaderBoardTxt[77];
        data.lvl8_9 = leaderBoardTxt[78];
        data.lvl8_10 = leaderBoardTxt[79];

        data.lvl9_1 = leaderBoardTxt[80];
        data.lvl9_2 = leaderBoardTxt[81];
        data.lvl9_3 = leaderBoardTxt[82];
        data.lvl9_4 = leaderBoardTxt[83];
        data.lvl9_5 = leaderBoardTxt[84];
        data.lvl9_6 = leaderBoardTxt[85];
        data.lvl9_7 = leaderBoardTxt[86];
        data.lvl9_8 = leaderBoardTxt[87];
        data.lvl9_9 = leaderBoardTxt[88];
        data.lvl9_10 = leaderBoardTxt[89];

        data.lvl10_1 = leaderBoardTxt[90];
        data.lvl10_2 = leaderBoardTxt[91];
        data.lvl10_3 = leaderBoardTxt[92];
        data.lvl10_4 = leaderBoardTxt[93];
        data.lvl10_5 = leaderBoardTxt[94];
        data.lvl10_6 = leaderBoardTxt[95];
        data.lvl10_7 = leaderBoardTxt[96];
        data.lvl10_8 = leaderBoardTxt[97];
        data.lvl10_9 = leaderBoardTxt[98];
        data.lvl10_10 = leaderBoardTxt[99];

        // Level 11 starts at slot 100, which is (11-1)*10.
        data.lvl11_1 = leaderBoardTxt[100];
        data.lvl11_2 = leaderBoardTxt[101];
        data.lvl11_3 = leaderBoardTxt[102];
        data.lvl11_4 = leaderBoardTxt[103];
        data.lvl11_5 = leaderBoardTxt[104];
        data.lvl11_6 = leaderBoardTxt[105];
        data.lvl11_7 = leaderBoardTxt[106];
        data.lvl11_8 = leaderBoardTxt[107];
        data.lvl11_9 = leaderBoardTxt[108];
        data.lvl11_10 = leaderBoardTxt[109];

        data.lvl12_1 = leaderBoardTxt[110];
        data.lvl12_2 = leaderBoardTxt[111];
        data.lvl12_3 = leaderBoardTxt[112];
        data.lvl12_4 = leaderBoardTxt[113];
        data.lvl12_5 = leaderBoardTxt[114];
        data.lvl12_6 = leaderBoardTxt[115];
        data.lvl12_7 = leaderBoardTxt[116];
        data.lvl12_8 = leaderBoardTxt[117];
        data.lvl12_9 = leaderBoardTxt[118];
        data.lvl12_10 = leaderBoardTxt[119];

        data.lvl13_1 = leaderBoardTxt[120];
        data.lvl13_2 = leaderBoardTxt[121];
        data.lvl13_3 = leaderBoardTxt[122];
        data.lvl13_4 = leaderBoardTxt[123];
        data.lvl13_5 = leaderBoardTxt[124];
        data.lvl13_6 = leaderBoardTxt[125];
        data.lvl13_7 = leaderBoardTxt[126];
        data.lvl13_8 = leaderBoardTxt[127];
        data.lvl13_9 = leaderBoardTxt[128];
        data.lvl13_10 = leaderBoardTxt[129];

        data.lvl14_1 = leaderBoardTxt[130];
        data.lvl14_2 = leaderBoardTxt[131];
        data.lvl14_3 = leaderBoardTxt[132];
        data.lvl14_4 = leaderBoardTxt[133];
        data.lvl14_5 = leaderBoardTxt[134];
        data.lvl14_6 = leaderBoardTxt[135];
        data.lvl14_7 = leaderBoardTxt[136];
        data.lvl14_8 = leaderBoardTxt[137];
        data.lvl14_9 = leaderBoardTxt[138];
        data.lvl14_10 = leaderBoardTxt[139];

        data.lvl15_1 = leaderBoardTxt[140];
        data.lvl15_2 = leaderBoardTxt[141];
        data.lvl15_3 = leaderBoardTxt[142];
        data.lvl15_4 = leaderBoardTxt[143];
        data.lvl15_5 = leaderBoardTxt[144];
        data.lvl15_6 = leaderBoardTxt[145];
        data.lvl15_7 = leaderBoardTxt[146];
        data.lvl15_8 = leaderBoardTxt[147];
        data.lvl15_9 = leaderBoardTxt[148];
        data.lvl15_10 = leaderBoardTxt[149];

        data.lvl16_1 = leaderBoardTxt[150];
        data.lvl16_2 = leaderBoardTxt[151];
        data.lvl16_3 = leaderBoardTxt[152];
        data.lvl16_4 = leaderBoardTxt[153];
        data.lvl16_5 = leaderBoardTxt[154];
        data.lvl16_6 = leaderBoardTxt[155];
        data.lvl16_7 = leaderBoardTxt[156];
        data.lvl16_8 = leaderBoardTxt[157];
        data.lvl16_9 = leaderBoardTxt[158];
        data.lvl16_10 = leaderBoardTxt[159];

        data.lvl17_1 = leaderBoardTxt[160];
        data.lvl17_2 = leaderBoardTxt[161];
        data.lvl17_3 = leaderBoardTxt[162];
        data.lvl17_4 = leaderBoardTxt[163];
        data.lvl17_5 = leaderBoardTxt[164];
        data.lvl17_6 = leaderBoardTxt[165];
        data.lvl17_7 = leaderBoardTxt[166];
        data.lvl17_8 = leaderBoardTxt[167];
        data.lvl17_9 = leaderBoardTxt[168];
        data.lvl17_10 = leaderBoardTxt[169];

        data.lvl18_1 = leaderBoardTxt[170];
        data.lvl18_2 = leaderBoardTxt[171];
        data.lvl18_3 = leaderBoardTxt[172];
        data.lvl18_4 = leaderBoardTxt[173];
        data.lvl18_5 = leaderBoardTxt[174];
        data.lvl18_6 = leaderBoardTxt[175];
        data.lvl18_7 = leaderBoardTxt[176];
        data.lvl18_8 = leaderBoardTxt[177];
        data.lvl18_9 = leaderBoardTxt[178];
        data.lvl18_10 = leaderBoardTxt[179];

        data.lvl19_1 = leaderBoardTxt[180];
        data.lvl19_2 = leaderBoardTxt[181];
        data.lvl19_3 = leaderBoardTxt[182];
        data.lvl19_4 = leaderBoardTxt[183];
        data.lvl19_5 = leaderBoardTxt[184];
        data.lvl19_6 = leaderBoardTxt[185];
        data.lvl19_7 = leaderBoardTxt[186];
        data.lvl19_8 = leaderBoardTxt[187];
        data.lvl19_9 = leaderBoardTxt[188];
        data.lvl19_10 = leaderBoardTxt[189];

        // Level 20 ends at slot 199, the last index of the 200-slot array.
        data.lvl20_1 = leaderBoardTxt[190];
        data.lvl20_2 = leaderBoardTxt[191];
        data.lvl20_3 = leaderBoardTxt[192];
        data.lvl20_4 = leaderBoardTxt[193];
        data.lvl20_5 = leaderBoardTxt[194];
        data.lvl20_6 = leaderBoardTxt[195];
        data.lvl20_7 = leaderBoardTxt[196];
        data.lvl20_8 = leaderBoardTxt[197];
        data.lvl20_9 = leaderBoardTxt[198];
        data.lvl20_10 = leaderBoardTxt[199];

        // Times use the same layout: lvl1sure1 is slot 0 and lvl20sure10 is slot 199.
        data.lvl1sure1 = leaderBoardSureTxt[0];
        data.lvl1sure2 = leaderBoardSureTxt[1];
        data.lvl1sure3 = leaderBoardSureTxt[2];
        data.lvl1sure4 = leaderBoardSureTxt[3];
        data.lvl1sure5 = leaderBoardSureTxt[4];
        data.lvl1sure6 = leaderBoardSureTxt[5];
        data.lvl1sure7 = leaderBoardSureTxt[6];
        data.lvl1sure8 = leaderBoardSureTxt[7];
        data.lvl1sure9 = leaderBoardSureTxt[8];
        data.lvl1sure10 = leaderBoardSureTxt[9];

        data.lvl2sure1 = leaderBoardSureTxt[10];
        data.lvl2sure2 = leaderBoardSureTxt[11];
        data.lvl2sure3 = leaderBoardSureTxt[12];
        data.lvl2sure4 = leaderBoardSureTxt[13];
        data.lvl2sure5 = leaderBoardSureTxt[14];
        data.lvl2sure6 = leaderBoardSureTxt[15];
        data.lvl2sure7 = leaderBoardSureTxt[16];
        data.lvl2sure8 = leaderBoardSureTxt[17];
        data.lvl2sure9 = leaderBoardSureTxt[18];
        data.lvl2sure10 = leaderBoardSureTxt[19];

        data.lvl3sure1 = leaderBoardSureTxt[20];
        data.lvl3sure2 = leaderBoardSureTxt[21];
        data.lvl3sure3 = leaderBoardSureTxt[22];
        data.lvl3sure4 = leaderBoardSureTxt[23];
        data.lvl3sure5 = leaderBoardSureTxt[24];
        data.lvl3sure6 = leaderBoardSureTxt[25];
        data.lvl3sure7 = leaderBoardSureTxt[26];
        data.lvl3sure8 = leaderBoardSureTxt[27];
        data.lvl3sure9 = leaderBoardSureTxt[28];
        data.lvl3sure10 = leaderBoardSureTxt[29];



        data.lvl4sure1 = leaderBoardSureTxt[30];
        data.lvl4sure2 = leaderBoardSureTxt[31];
        data.lvl4sure3 = leaderBoardSureTxt[32];
        data.lvl4sure4 = leaderBoardSureTxt[33];
        data.lvl4sure5 = leaderBoardSureTxt[34];
        data.lvl4sure6 = leaderBoardSureTxt[35];
        data.lvl4sure7 = leaderBoardSureTxt[36];
        data.lvl4sure8 = leaderBoardSureTxt[37];
        data.lvl4sure9 = leaderBoardSureTxt[38];
        data.lvl4sure10 = leaderBoardSureTxt[39];


        data.lvl5sure1 = leaderBoardSureTxt[40];
        data.lvl5sure2 = leaderBoardSureTxt[41];
        data.lvl5sure3 = leaderBoardSureTxt[42];
        data.lvl5sure4 = leaderBoardSureTxt[43];
        data.lvl5sure5 = leaderBoardSureTxt[44];
        data.lvl5sure6 = leaderBoardSureTxt[45];
        data.lvl5sure7 = leaderBoardSureTxt[46];
        data.lvl5sure8 = leaderBoardSureTxt[47];
        data.lvl5sure9 = leaderBoardSureTxt[48];
        data.lvl5sure10 = leaderBoardSureTxt[49];


        data.lvl6sure1 = leaderBoardSureTxt[50];
        data.lvl6sure2 = leaderBoardSureTxt[51];
        data.lvl6sure3 = leaderBoardSureTxt[52];
        data.lvl6sure4 = leaderBoardSureTxt[53];
        data.lvl6sure5 = leaderBoardSureTxt[54];
        data.lvl6sure6 = leaderBoardSureTxt[55];
        data.lvl6sure7 = leaderBoardSureTxt[56];
        data.lvl6sure8 = leaderBoardSureTxt[57];
        data.lvl6sure9 = leaderBoardSureTxt[58];
        data.lvl6sure10 = leaderBoardSureTxt[59];


        data.lvl7sure1 = leaderBoardSureTxt[60];
        data.lvl7sure2 = leaderBoardSureTxt[61];
        data.lvl7sure3 = leaderBoardSureTxt[62];
        data.lvl7sure4 = leaderBoardSureTxt[63];
        data.lvl7sure5 = leaderBoardSureTxt[64];
        data.lvl7sure6 = leaderBoardSureTxt[65];
        data.lvl7sure7 = leaderBoardSureTxt[66];
        data.lvl7sure8 = leaderBoardSureTxt[67];
        data.lvl7sure9 = leaderBoardSureTxt[68];
        data.lvl7sure10 = leaderBoardSureTxt[69];


        data.lvl8sure1 = leaderBoardSureTxt[70];
        data.lvl8sure2 = leaderBoardSureTxt[71];
        data.lvl8sure3 = leaderBoardSureTxt[72];
        data.lvl8sure4 = leaderBoardSureTxt[73];
        data.lvl8sure5 = leaderBoardSureTxt[74];
        data.lvl8sure6 = leaderBoardSureTxt[75];
        data.lvl8sure7 = leaderBoardSureTxt[76];
        data.lvl8sure8 = leaderBoardSureTxt[77];
        data.lvl8sure9 = leaderBoardSureTxt[78];
        data.lvl8sure10 = leaderBoardSureTxt[79];


        data.lvl9sure1 = leaderBoardSureTxt[80];
        data.lvl9sure2 = leaderBoardSureTxt[81];
        data.lvl9sure3 = leaderBoardSureTxt[82];
        data.lvl9sure4 = leaderBoardSureTxt[83];
        data.lvl9sure5 = leaderBoardSureTxt[84];
        data.lvl9sure6 = leaderBoardSureTxt[85];
        data.lvl9sure7 = leaderBoardSureTxt[86];
        data.lvl9sure8 = leaderBoardSureTxt[87];
        data.lvl9sure9 = leaderBoardSureTxt[88];
        data.lvl9sure10 = leaderBoardSureTxt[89];


        data.lvl10sure1 = leaderBoardSureTxt[90];
        data.lvl10sure2 = leaderBoardSureTxt[91];
        data.lvl10sure3 = leaderBoardSureTxt[92];
        data.lvl10sure4 = leaderBoardSureTxt[93];
        data.lvl10sure5 = leaderBoardSureTxt[94];
        data.lvl10sure6 = leaderBoardSureTxt[95];
        data.lvl10sure7 = leaderBoardSureTxt[96];
        data.lvl10sure8 = leaderBoardSureTxt[97];
        data.lvl10sure9 = leaderBoardSureTxt[98];
        data.lvl10sure10 = leaderBoardSureTxt[99];



        // Level 11 times begin at slot 100, matching the name slot for the same rank.
        data.lvl11sure1 = leaderBoardSureTxt[100];
        data.lvl11sure2 = leaderBoardSureTxt[101];
        data.lvl11sure3 = leaderBoardSureTxt[102];
        data.lvl11sure4 = leaderBoardSureTxt[103];
        data.lvl11sure5 = leaderBoardSureTxt[104];
        data.lvl11sure6 = leaderBoardSureTxt[105];
        data.lvl11sure7 = leaderBoardSureTxt[106];
        data.lvl11sure8 = leaderBoardSureTxt[107];
        data.lvl11sure9 = leaderBoardSureTxt[108];
        data.lvl11sure10 = leaderBoardSureTxt[109];


        data.lvl12sure1 = leaderBoardSureTxt[110];
        data.lvl12sure2 = leaderBoardSureTxt[111];
        data.lvl12sure3 = leaderBoardSureTxt[112];
        data.lvl12sure4 = leaderBoardSureTxt[113];
        data.lvl12sure5 = leaderBoardSureTxt[114];
        data.lvl12sure6 = leaderBoardSureTxt[115];
        data.lvl12sure7 = leaderBoardSureTxt[116];
        data.lvl12sure8 = leaderBoardSureTxt[117];
        data.lvl12sure9 = leaderBoardSureTxt[118];
        data.lvl12sure10 = leaderBoardSureTxt[119];


        data.lvl13sure1 = leaderBoardSureTxt[120];
        data.lvl13sure2 = leaderBoardSureTxt[121];
        data.lvl13sure3 = leaderBoardSureTxt[122];
        data.lvl13sure4 = leaderBoardSureTxt[123];
        data.lvl13sure5 = leaderBoardSureTxt[124];
        data.lvl13sure6 = leaderBoardSureTxt[125];
        data.lvl13sure7 = leaderBoardSureTxt[126];
        data.lvl13sure8 = leaderBoardSureTxt[127];
        data.lvl13sure9 = leaderBoardSureTxt[128];
        data.lvl13sure10 = leaderBoardSureTxt[129];


        data.lvl14sure1 = leaderBoardSureTxt[130];
        data.lvl14sure2 = leaderBoardSureTxt[131];
        data.lvl14sure3 = leaderBoardSureTxt[132];
        data.lvl14sure4 = leaderBoardSureTxt[133];
        data.lvl14sure5 = leaderBoardSureTxt[134];
        data.lvl14sure6 = leaderBoardSureTxt[135];
        data.lvl14sure7 = leaderBoardSureTxt[136];
        data.lvl14sure8 = leaderBoardSureTxt[137];
        data.lvl14sure9 = leaderBoardSureTxt[138];
        data.lvl14sure10 = leaderBoardSureTxt[139];



        data.lvl15sure1 = leaderBoardSureTxt[140];
        data.lvl15sure2 = leaderBoardSureTxt[141];
        data.lvl15sure3 = leaderBoardSureTxt[142];
        data.lvl15sure4 = leaderBoardSureTxt[143];
        data.lvl15sure5 = leaderBoardSureTxt[144];
        data.lvl15sure6 = leaderBoardSureTxt[145];
        data.lvl15sure7 = leaderBoardSureTxt[146];
        data.lvl15sure8 = leaderBoardSureTxt[147];
        data.lvl15sure9 = leaderBoardSureTxt[148];
        data.lvl15sure10 = leaderBoardSureTxt[149];



        data.lvl16sure1 = leaderBoardSureTxt[150];
        data.lvl16sure2 = leaderBoardSureTxt[151];
        data.lvl16sure3 = leaderBoardSureTxt[152];
        data.lvl16sure4 = leaderBoardSureTxt[153];
        data.lvl16sure5 = leaderBoardSureTxt[154];
        data.lvl16sure6 = leaderBoardSureTxt[155];
        data.lvl16sure7 = leaderBoardSureTxt[156];
        data.lvl16sure8 = leaderBoardSureTxt[157];
        data.lvl16sure9 = leaderBoardSureTxt[158];
        data.lvl16sure10 = leaderBoardSureTxt[159];


        data.lvl17sure1 = leaderBoardSureTxt[160];
        data.lvl17sure2 = leaderBoardSureTxt[161];
        data.lvl17sure3 = leaderBoardSureTxt[162];
        data.lvl17sure4 = leaderBoardSureTxt[163];
        data.lvl17sure5 = leaderBoardSureTxt[164];
        data.lvl17sure6 = leaderBoardSureTxt[165];
        data.lvl17sure7 = leaderBoardSureTxt[166];
        data.lvl17sure8 = leaderBoardSureTxt[167];
        data.lvl17sure9 = leaderBoardSureTxt[168];
        data.lvl17sure10 = leaderBoardSureTxt[169];


        data.lvl18sure1 = leaderBoardSureTxt[170];
        data.lvl18sure2 = leaderBoardSureTxt[171];
        data.lvl18sure3 = leaderBoardSureTxt[172];
        data.lvl18sure4 = leaderBoardSureTxt[173];
        data.lvl18sure5 = leaderBoardSureTxt[174];
        data.lvl18sure6 = leaderBoardSureTxt[175];
        data.lvl18sure7 = leaderBoardSureTxt[176];
        data.lvl18sure8 = leaderBoardSureTxt[177];
        data.lvl18sure9 = leaderBoardSureTxt[178];
        data.lvl18sure10 = leaderBoardSureTxt[179];



        data.lvl19sure1 = leaderBoardSureTxt[180];
        data.lvl19sure2 = leaderBoardSureTxt[181];
        data.lvl19sure3 = leaderBoardSureTxt[182];
        data.lvl19sure4 = leaderBoardSureTxt[183];
        data.lvl19sure5 = leaderBoardSureTxt[184];
        data.lvl19sure6 = leaderBoardSureTxt[185];
        data.lvl19sure7 = leaderBoardSureTxt[186];
        data.lvl19sure8 = leaderBoardSureTxt[187];
        data.lvl19sure9 = leaderBoardSureTxt[188];
        data.lvl19sure10 = leaderBoardSureTxt[189];


        data.lvl20sure1 = leaderBoardSureTxt[190];
        data.lvl20sure2 = leaderBoardSureTxt[191];
        data.lvl20sure3 = leaderBoardSureTxt[192];
        data.lvl20sure4 = leaderBoardSureTxt[193];
        data.lvl20sure5 = leaderBoardSureTxt[194];
        data.lvl20sure6 = leaderBoardSureTxt[195];
        data.lvl20sure7 = leaderBoardSureTxt[196];
        data.lvl20sure8 = leaderBoardSureTxt[197];
        data.lvl20sure9 = leaderBoardSureTxt[198];
        data.lvl20sure10 = leaderBoardSureTxt[199];




        // Serialize writes the whole object in one call. Close then flushes and releases the file,
        // so a later save or load can open it.
        serializer.Serialize(myfile, data);
        myfile.Close();
    }

    /// <summary>
    /// Reads motorcrossliderboard.dat back into both arrays, if it exists, using the inverse of
    /// SaveLiderBoard's field-to-slot mapping. Called from Awake, so it runs once per session on
    /// the kept instance. Without the file, the arrays keep their initial null entries.
    /// </summary>
    public void LoadLiderBoardData()
    {
        if (File.Exists(Application.persistentDataPath + "/motorcrossliderboard.dat"))
        {

            XmlSerializer serializer = new XmlSerializer(typeof(liderboardText));
            FileStream myfile = File.Open(Application.persistentDataPath + "/motorcrossliderboard.dat", FileMode.Open);

            liderboardText data;
            try
            {
                // XmlSerializer raises InvalidOperationException for XML it cannot read. In that
                // case the file is closed and the method returns with the arrays unchanged.
                data = (liderboardText)serializer.Deserialize(XmlReader.Create(myfile));
            }
            catch (InvalidOperationException)
            {
                myfile.Close();
                return;
            }
            // Closed before copying fields, since the deserialized object no longer needs the
            // stream.
            myfile.Close();



            // lvl1_1 goes back to slot 0. This mapping must stay the exact inverse of
            // SaveLiderBoard for ranks to reappear in their places.
            leaderBoardTxt[0] = data.lvl1_1;
            leaderBoardTxt[1] = data.lvl1_2;
            leaderBoardTxt[2] = data.lvl1_3;
            leaderBoardTxt[3] = data.lvl1_4;
            leaderBoardTxt[4] = data.lvl1_5;
            leaderBoardTxt[5] = data.lvl1_6;
            leaderBoardTxt[6] = data.lvl1_7;
            leaderBoardTxt[7] = data.lvl1_8;
            leaderBoardTxt[8] = data.lvl1_9;
            leaderBoardTxt[9] = data.lvl1_10;

            leaderBoardTxt[10] = data.lvl2_1;
            leaderBoardTxt[11] = data.lvl2_2;
            leaderBoardTxt[12] = data.lvl2_3;
            leaderBoardTxt[13] = data.lvl2_4;
            leaderBoardTxt[14] = data.lvl2_5;
            leaderBoardTxt[15] = data.lvl2_6;
            leaderBoardTxt[16] = data.lvl2_7;
            leaderBoardTxt[17] = data.lvl2_8;
            leaderBoardTxt[18] = data.lvl2_9;
            leaderBoardTxt[19] = data.lvl2_10;

            leaderBoardTxt[20] = data.lvl3_1;
            leaderBoardTxt[21] = data.lvl3_2;
            leaderBoardTxt[22] = data.lvl3_3;
            leaderBoardTxt[23] = data.lvl3_4;
            leaderBoardTxt[24] = data.lvl3_5;
            leaderBoardTxt[25] = data.lvl3_6;
            leaderBoardTxt[26] = data.lvl3_7;
            leaderBoardTxt[27] = data.lvl3_8;
            leaderBoardTxt[28] = data.lvl3_9;
            leaderBoardTxt[29] = data.lvl3_10;

            leaderBoardTxt[30] = data.lvl4_1;
            leaderBoardTxt[31] = data.lvl4_2;
            leaderBoardTxt[32] = data.lvl4_3;
            leaderBoardTxt[33] = data.lvl4_4;
            leaderBoardTxt[34] = data.lvl4_5;
            leaderBoardTxt[35] = data.lvl4_6;
            leaderBoardTxt[36] = data.lvl4_7;
            leaderBoardTxt[37] = data.lvl4_8;
            leaderBoardTxt[38] = data.lvl4_9;
            leaderBoardTxt[39] = data.lvl4_10;

            leaderBoardTxt[40] = data.lvl5_1;
            leaderBoardTxt[41] = data.lvl5_2;
            leaderBoardTxt[42] = data.lvl5_3;
            leaderBoardTxt[43] = data.lvl5_4;
            leaderBoardTxt[44] = data.lvl5_5;
            leaderBoardTxt[45] = data.lvl5_6;
            leaderBoardTxt[46] = data.lvl5_7;
            leaderBoardTxt[47] = data.lvl5_8;
            leaderBoardTxt[48] = data.lvl5_9;
            leaderBoardTxt[49] = data.lvl5_10;

            leaderBoardTxt[50] = data.lvl6_1;
            leaderBoardTxt[51] = data.lvl6_2;
            leaderBoardTxt[52] = data.lvl6_3;
            leaderBoardTxt[53] = data.lvl6_4;
            leaderBoardTxt[54] = data.lvl6_5;
            leaderBoardTxt[55] = data.lvl6_6;
            leaderBoardTxt[56] = data.lvl6_7;
            leaderBoardTxt[57] = data.lvl6_8;
            leaderBoardTxt[58] = data.lvl6_9;
            leaderBoardTxt[59] = data.lvl6_10;

            leaderBoardTxt[60] = data.lvl7_1;
            leaderBoardTxt[61] = data.lvl7_2;
            leaderBoardTxt[62] = data.lvl7_3;
            leaderBoardTxt[63] = data.lvl7_4;
            leaderBoardTxt[64] = data.lvl7_5;
            leaderBoardTxt[65] = data.lvl7_6;
            leaderBoardTxt[66] = data.lvl7_7;
            leaderBoardTxt[67] = data.lvl7_8;
            leaderBoardTxt[68] = data.lvl7_9;
            leaderBoardTxt[69] = data.lvl7_10;

            leaderBoardTxt[70] = data.lvl8_1;
            leaderBoardTxt[71] = data.lvl8_2;
            leaderBoardTxt[72] = data.lvl8_3;
            leaderBoardTxt[73] = data.lvl8_4;
            leaderBoardTxt[74] = data.lvl8_5;
            leaderBoardTxt[75] = data.lvl8_6;
            leaderBoardTxt[76] = data.lvl8_7;
            leaderBoardTxt[77] = data.lvl8_8;
            leaderBoardTxt[78] = data.lvl8_9;
            leaderBoardTxt[79] = data.lvl8_10;

            leaderBoardTxt[80] = data.lvl9_1;
            leaderBoardTxt[81] = data.lvl9_2;
            leaderBoardTxt[82] = data.lvl9_3;
            leaderBoardTxt[83] = data.lvl9_4;
            leaderBoardTxt[84] = data.lvl9_5;
            leaderBoardTxt[85] = data.lvl9_6;
            leaderBoardTxt[86] = data.lvl9_7;
            leaderBoardTxt[87] = data.lvl9_8;
            leaderBoardTxt[88] = data.lvl9_9;
            leaderBoardTxt[89] = data.lvl9_10;

            leaderBoardTxt[90] = data.lvl10_1;
            leaderBoardTxt[91] = data.lvl10_2;
            leaderBoardTxt[92] = data.lvl10_3;
            leaderBoardTxt[93] = data.lvl10_4;
            leaderBoardTxt[94] = data.lvl10_5;
            leaderBoardTxt[95] = data.lvl10_6;
            leaderBoardTxt[96] = data.lvl10_7;
            leaderBoardTxt[97] = data.lvl10_8;
            leaderBoardTxt[98] = data.lvl10_9;
            leaderBoardTxt[99] = data.lvl10_10;

            // Level 11 text returns to slots 100-109.
            leaderBoardTxt[100] = data.lvl11_1;
            leaderBoardTxt[101] = data.lvl11_2;
            leaderBoardTxt[102] = data.lvl11_3;
            leaderBoardTxt[103] = data.lvl11_4;
            leaderBoardTxt[104] = data.lvl11_5;
            leaderBoardTxt[105] = data.lvl11_6;
            leaderBoardTxt[106] = data.lvl11_7;
            leaderBoardTxt[107] = data.lvl11_8;
            leaderBoardTxt[108] = data.lvl11_9;
            leaderBoardTxt[109] = data.lvl11_10;

            leaderBoardTxt[110] = data.lvl12_1;
            leaderBoardTxt[111] = data.lvl12_2;
            leaderBoardTxt[112] = data.lvl12_3;
            leaderBoardTxt[113] = data.lvl12_4;
            leaderBoardTxt[114] = data.lvl12_5;
            leaderBoardTxt[115] = data.lvl12_6;
            leaderBoardTxt[116] = data.lvl12_7;
            leaderBoardTxt[117] = data.lvl12_8;
            leaderBoardTxt[118] = data.lvl12_9;
            leaderBoardTxt[119] = data.lvl12_10;

            leaderBoardTxt[120] = data.lvl13_1;
            leaderBoardTxt[121] = data.lvl13_2;
            leaderBoardTxt[122] = data.lvl13_3;
            leaderBoardTxt[123] = data.lvl13_4;
            leaderBoardTxt[124] = data.lvl13_5;
            leaderBoardTxt[125] = data.lvl13_6;
            leaderBoardTxt[126] = data.lvl13_7;
            leaderBoardTxt[127] = data.lvl13_8;
            leaderBoardTxt[128] = data.lvl13_9;
            leaderBoardTxt[129] = data.lvl13_10;

            leaderBoardTxt[130] = data.lvl14_1;
            leaderBoardTxt[131] = data.lvl14_2;
            leaderBoardTxt[132] = data.lvl14_3;
            leaderBoardTxt[133] = data.lvl14_4;
            leaderBoardTxt[134] = data.lvl14_5;
            leaderBoardTxt[135] = data.lvl14_6;
            leaderBoardTxt[136] = data.lvl14_7;
            leaderBoardTxt[137] = data.lvl14_8;
            leaderBoardTxt[138] = data.lvl14_9;
            leaderBoardTxt[139] = data.lvl14_10;

            leaderBoardTxt[140] = data.lvl15_1;
            leaderBoardTxt[141] = data.lvl15_2;
            leaderBoardTxt[142] = data.lvl15_3;
            leaderBoardTxt[143] = data.lvl15_4;
            leaderBoardTxt[144] = data.lvl15_5;
            leaderBoardTxt[145] = data.lvl15_6;
            leaderBoardTxt[146] = data.lvl15_7;
            leaderBoardTxt[147] = data.lvl15_8;
            leaderBoardTxt[148] = data.lvl15_9;
            leaderBoardTxt[149] = data.lvl15_10;

            leaderBoardTxt[150] = data.lvl16_1;
            leaderBoardTxt[151] = data.lvl16_2;
            leaderBoardTxt[152] = data.lvl16_3;
            leaderBoardTxt[153] = data.lvl16_4;
            leaderBoardTxt[154] = data.lvl16_5;
            leaderBoardTxt[155] = data.lvl16_6;
            leaderBoardTxt[156] = data.lvl16_7;
            leaderBoardTxt[157] = data.lvl16_8;
            leaderBoardTxt[158] = data.lvl16_9;
            leaderBoardTxt[159] = data.lvl16_10;

            leaderBoardTxt[160] = data.lvl17_1;
            leaderBoardTxt[161] = data.lvl17_2;
            leaderBoardTxt[162] = data.lvl17_3;
            leaderBoardTxt[163] = data.lvl17_4;
            leaderBoardTxt[164] = data.lvl17_5;
            leaderBoardTxt[165] = data.lvl17_6;
            leaderBoardTxt[166] = data.lvl17_7;
            leaderBoardTxt[167] = data.lvl17_8;
            leaderBoardTxt[168] = data.lvl17_9;
            leaderBoardTxt[169] = data.lvl17_10;

            leaderBoardTxt[170] = data.lvl18_1;
            leaderBoardTxt[171] = data.lvl18_2;
            leaderBoardTxt[172] = data.lvl18_3;
            leaderBoardTxt[173] = data.lvl18_4;
            leaderBoardTxt[174] = data.lvl18_5;
            leaderBoardTxt[175] = data.lvl18_6;
            leaderBoardTxt[176] = data.lvl18_7;
            leaderBoardTxt[177] = data.lvl18_8;
            leaderBoardTxt[178] = data.lvl18_9;
            leaderBoardTxt[179] = data.lvl18_10;

            leaderBoardTxt[180] = data.lvl19_1;
            leaderBoardTxt[181] = data.lvl19_2;
            leaderBoardTxt[182] = data.lvl19_3;
            leaderBoardTxt[183] = data.lvl19_4;
            leaderBoardTxt[184] = data.lvl19_5;
            leaderBoardTxt[185] = data.lvl19_6;
            leaderBoardTxt[186] = data.lvl19_7;
            leaderBoardTxt[187] = data.lvl19_8;
            leaderBoardTxt[188] = data.lvl19_9;
            leaderBoardTxt[189] = data.lvl19_10;

            // Level 20 text returns to slots 190-199.
            leaderBoardTxt[190] = data.lvl20_1;
            leaderBoardTxt[191] = data.lvl20_2;
            leaderBoardTxt[192] = data.lvl20_3;
            leaderBoardTxt[193] = data.lvl20_4;
            leaderBoardTxt[194] = data.lvl20_5;
            leaderBoardTxt[195] = data.lvl20_6;
            leaderBoardTxt[196] = data.lvl20_7;
            leaderBoardTxt[197] = data.lvl20_8;
            leaderBoardTxt[198] = data.lvl20_9;
            leaderBoardTxt[199] = data.lvl20_10;







            // Times are restored with the same slot layout, so each time stays paired with the
            // name in the same slot of leaderBoardTxt.
            leaderBoardSureTxt[0] = data.lvl1sure1;
            leaderBoardSureTxt[1] = data.lvl1sure2;
            leaderBoardSureTxt[2] = data.lvl1sure3;
            leaderBoardSureTxt[3] = data.lvl1sure4;
            leaderBoardSureTxt[4] = data.lvl1sure5;
            leaderBoardSureTxt[5] = data.lvl1sure6;
            leaderBoardSureTxt[6] = data.lvl1sure7;
            leaderBoardSureTxt[7] = data.lvl1sure8;
            leaderBoardSureTxt[8] = data.lvl1sure9;
            leaderBoardSureTxt[9] = data.lvl1sure10;

            leaderBoardSureTxt[10] = data.lvl2sure1;
            leaderBoardSureTxt[11] = data.lvl2sure2;
            leaderBoardSureTxt[12] = data.lvl2sure3;
            leaderBoardSureTxt[13] = data.lvl2sure4;
            leaderBoardSureTxt[14] = data.lvl2sure5;
            leaderBoardSureTxt[15] = data.lvl2sure6;
            leaderBoardSureTxt[16] = data.lvl2sure7;
            leaderBoardSureTxt[17] = data.lvl2sure8;
            leaderBoardSureTxt[18] = data.lvl2sure9;
            leaderBoardSureTxt[19] = data.lvl2sure10;

            leaderBoardSureTxt[20] = data.lvl3sure1;
            leaderBoardSureTxt[21] = data.lvl3sure2;
            leaderBoardSureTxt[22] = data.lvl3sure3;
            leaderBoardSureTxt[23] = data.lvl3sure4;
            leaderBoardSureTxt[24] = data.lvl3sure5;
            leaderBoardSureTxt[25] = data.lvl3sure6;
            leaderBoardSureTxt[26] = data.lvl3sure7;
            leaderBoardSureTxt[27] = data.lvl3sure8;
            leaderBoardSureTxt[28] = data.lvl3sure9;
            leaderBoardSureTxt[29] = data.lvl3sure10;



            leaderBoardSureTxt[30] = data.lvl4sure1;
            leaderBoardSureTxt[31] = data.lvl4sure2;
            leaderBoardSureTxt[32] = data.lvl4sure3;
            leaderBoardSureTxt[33] = data.lvl4sure4;
            leaderBoardSureTxt[34] = data.lvl4sure5;
            leaderBoardSureTxt[35] = data.lvl4sure6;
            leaderBoardSureTxt[36] = data.lvl4sure7;
            leaderBoardSureTxt[37] = data.lvl4sure8;
            leaderBoardSureTxt[38] = data.lvl4sure9;
            leaderBoardSureTxt[39] = data.lvl4sure10;


            leaderBoardSureTxt[40] = data.lvl5sure1;
            leaderBoardSureTxt[41] = data.lvl5sure2;
            leaderBoardSureTxt[42] = data.lvl5sure3;
            leaderBoardSureTxt[43] = data.lvl5sure4;
            leaderBoardSureTxt[44] = data.lvl5sure5;
            leaderBoardSureTxt[45] = data.lvl5sure6;
            leaderBoardSureTxt[46] = data.lvl5sure7;
            leaderBoardSureTxt[47] = data.lvl5sure8;
            leaderBoardSureTxt[48] = data.lvl5sure9;
            leaderBoardSureTxt[49] = data.lvl5sure10;


            leaderBoardSureTxt[50] = data.lvl6sure1;
            leaderBoardSureTxt[51] = data.lvl6sure2;
            leaderBoardSureTxt[52] = data.lvl6sure3;
            leaderBoardSureTxt[53] = data.lvl6sure4;
            leaderBoardSureTxt[54] = data.lvl6sure5;
            leaderBoardSureTxt[55] = data.lvl6sure6;
            leaderBoardSureTxt[56] = data.lvl6sure7;
            leaderBoardSureTxt[57] = data.lvl6sure8;
            leaderBoardSureTxt[58] = data.lvl6sure9;
            leaderBoardSureTxt[59] = data.lvl6sure10;


            leaderBoardSureTxt[60] = data.lvl7sure1;
            leaderBoardSureTxt[61] = data.lvl7sure2;
            leaderBoardSureTxt[62] = data.lvl7sure3;
            leaderBoardSureTxt[63] = data.lvl7sure4;
            leaderBoardSureTxt[64] = data.lvl7sure5;
            leaderBoardSureTxt[65] = data.lvl7sure6;
            leaderBoardSureTxt[66] = data.lvl7sure7;
            leaderBoardSureTxt[67] = data.lvl7sure8;
            leaderBoardSureTxt[68] = data.lvl7sure9;
            leaderBoardSureTxt[69] = data.lvl7sure10;


            leaderBoardSureTxt[70] = data.lvl8sure1;
            leaderBoardSureTxt[71] = data.lvl8sure2;
            leaderBoardSureTxt[72] = data.lvl8sure3;
            leaderBoardSureTxt[73] = data.lvl8sure4;
            leaderBoardSureTxt[74] = data.lvl8sure5;
            leaderBoardSureTxt[75] = data.lvl8sure6;
            leaderBoardSureTxt[76] = data.lvl8sure7;
            leaderBoardSureTxt[77] = data.lvl8sure8;
            leaderBoardSureTxt[78] = data.lvl8sure9;
            leaderBoardSureTxt[79] = data.lvl8sure10;


            leaderBoardSureTxt[80] = data.lvl9sure1;
            leaderBoardSureTxt[81] = data.lvl9sure2;
            leaderBoardSureTxt[82] = data.lvl9sure3;
            leaderBoardSureTxt[83] = data.lvl9sure4;
            leaderBoardSureTxt[84] = data.lvl9sure5;
            leaderBoardSureTxt[85] = data.lvl9sure6;
            leaderBoardSureTxt[86] = data.lvl9sure7;
            leaderBoardSureTxt[87] = data.lvl9sure8;
            leaderBoardSureTxt[88] = data.lvl9sure9;
            leaderBoardSureTxt[89] = data.lvl9sure10;


            leaderBoardSureTxt[90] = data.lvl10sure1;
            leaderBoardSureTxt[91] = data.lvl10sure2;
            leaderBoardSureTxt[92] = data.lvl10sure3;
            leaderBoardSureTxt[93] = data.lvl10sure4;
            leaderBoardSureTxt[94] = data.lvl10sure5;
            leaderBoardSureTxt[95] = data.lvl10sure6;
            leaderBoardSureTxt[96] = data.lvl10sure7;
            leaderBoardSureTxt[97] = data.lvl10sure8;
            leaderBoardSureTxt[98] = data.lvl10sure9;
            leaderBoardSureTxt[99] = data.lvl10sure10;



            leaderBoardSureTxt[100] = data.lvl11sure1;
            leaderBoardSureTxt[101] = data.lvl11sure2;
            leaderBoardSureTxt[102] = data.lvl11sure3;
            leaderBoardSureTxt[103] = data.lvl11sure4;
            leaderBoardSureTxt[104] = data.lvl11sure5;
            leaderBoardSureTxt[105] = data.lvl11sure6;
            leaderBoardSureTxt[106] = data.lvl11sure7;
            leaderBoardSureTxt[107] = data.lvl11sure8;
            leaderBoardSureTxt[108] = data.lvl11sure9;
            leaderBoardSureTxt[109] = data.lvl11sure10;


            leaderBoardSureTxt[110] = data.lvl12sure1;
            leaderBoardSureTxt[111] = data.lvl12sure2;
            leaderBoardSureTxt[112] = data.lvl12sure3;
            leaderBoardSureTxt[113] = data.lvl12sure4;
            leaderBoardSureTxt[114] = data.lvl12sure5;
            leaderBoardSureTxt[115] = data.lvl12sure6;
            leaderBoardSureTxt[116] = data.lvl12sure7;
            leaderBoardSureTxt[117] = data.lvl12sure8;
            leaderBoardSureTxt[118] = data.lvl12sure9;
            leaderBoardSureTxt[119] = data.lvl12sure10;


            leaderBoardSureTxt[120] = data.lvl13sure1;
            leaderBoardSureTxt[121] = data.lvl13sure2;
            leaderBoardSureTxt[122] = data.lvl13sure3;
            leaderBoardSureTxt[123] = data.lvl13sure4;
            leaderBoardSureTxt[124] = data.lvl13sure5;
            leaderBoardSureTxt[125] = data.lvl13sure6;
            leaderBoardSureTxt[126] = data.lvl13sure7;
            leaderBoardSureTxt[127] = data.lvl13sure8;
            leaderBoardSureTxt[128] = data.lvl13sure9;
            leaderBoardSureTxt[129] = data.lvl13sure10;


            leaderBoardSureTxt[130] = data.lvl14sure1;
            leaderBoardSureTxt[131] = data.lvl14sure2;
            leaderBoardSureTxt[132] = data.lvl14sure3;
            leaderBoardSureTxt[133] = data.lvl14sure4;
            leaderBoardSureTxt[134] = data.lvl14sure5;
            leaderBoardSureTxt[135] = data.lvl14sure6;
            leaderBoardSureTxt[136] = data.lvl14sure7;
            leaderBoardSureTxt[137] = data.lvl14sure8;
            leaderBoardSureTxt[138] = data.lvl14sure9;
            leaderBoardSureTxt[139] = data.lvl14sure10;



            leaderBoardSureTxt[140] = data.lvl15sure1;
            leaderBoardSureTxt[141] = data.lvl15sure2;
            leaderBoardSureTxt[142] = data.lvl15sure3;
            leaderBoardSureTxt[143] = data.lvl15sure4;
            leaderBoardSureTxt[144] = data.lvl15sure5;
            leaderBoardSureTxt[145] = data.lvl15sure6;
            leaderBoardSureTxt[146] = data.lvl15sure7;
            leaderBoardSureTxt[147] = data.lvl15sure8;
            leaderBoardSureTxt[148] = data.lvl15sure9;
            leaderBoardSureTxt[149] = data.lvl15sure10;



            leaderBoardSureTxt[150] = data.lvl16sure1;
            leaderBoardSureTxt[151] = data.lvl16sure2;
            leaderBoardSureTxt[152] = data.lvl16sure3;
            leaderBoardSureTxt[153] = data.lvl16sure4;
            leaderBoardSureTxt[154] = data.lvl16sure5;
            leaderBoardSureTxt[155] = data.lvl16sure6;
            leaderBoardSureTxt[156] = data.lvl16sure7;
            leaderBoardSureTxt[157] = data.lvl16sure8;
            leaderBoardSureTxt[158] = data.lvl16sure9;
            leaderBoardSureTxt[159] = data.lvl16sure10;


            leaderBoardSureTxt[160] = data.lvl17sure1;
            leaderBoardSureTxt[161] = data.lvl17sure2;
            leaderBoardSureTxt[162] = data.lvl17sure3;
            leaderBoardSureTxt[163] = data.lvl17sure4;
            leaderBoardSureTxt[164] = data.lvl17sure5;
            leaderBoardSureTxt[165] = data.lvl17sure6;
            leaderBoardSureTxt[166] = data.lvl17sure7;
            leaderBoardSureTxt[167] = data.lvl17sure8;
            leaderBoardSureTxt[168] = data.lvl17sure9;
            leaderBoardSureTxt[169] = data.lvl17sure10;


            leaderBoardSureTxt[170] = data.lvl18sure1;
            leaderBoardSureTxt[171] = data.lvl18sure2;
            leaderBoardSureTxt[172] = data.lvl18sure3;
            leaderBoardSureTxt[173] = data.lvl18sure4;
            leaderBoardSureTxt[174] = data.lvl18sure5;
            leaderBoardSureTxt[175] = data.lvl18sure6;
            leaderBoardSureTxt[176] = data.lvl18sure7;
            leaderBoardSureTxt[177] = data.lvl18sure8;
            leaderBoardSureTxt[178] = data.lvl18sure9;
            leaderBoardSureTxt[179] = data.lvl18sure10;



            leaderBoardSureTxt[180] = data.lvl19sure1;
            leaderBoardSureTxt[181] = data.lvl19sure2;
            leaderBoardSureTxt[182] = data.lvl19sure3;
            leaderBoardSureTxt[183] = data.lvl19sure4;
            leaderBoardSureTxt[184] = data.lvl19sure5;
            leaderBoardSureTxt[185] = data.lvl19sure6;
            leaderBoardSureTxt[186] = data.lvl19sure7;
            leaderBoardSureTxt[187] = data.lvl19sure8;
            leaderBoardSureTxt[188] = data.lvl19sure9;
            leaderBoardSureTxt[189] = data.lvl19sure10;


            // Level 20 times fill slots 190-199, completing all 200 time slots.
            leaderBoardSureTxt[190] = data.lvl20sure1;
            leaderBoardSureTxt[191] = data.lvl20sure2;
            leaderBoardSureTxt[192] = data.lvl20sure3;
            leaderBoardSureTxt[193] = data.lvl20sure4;
            leaderBoardSureTxt[194] = data.lvl20sure5;
            leaderBoardSureTxt[195] = data.lvl20sure6;
            leaderBoardSureTxt[196] = data.lvl20sure7;
            leaderBoardSureTxt[197] = data.lvl20sure8;
            leaderBoardSureTxt[198] = data.lvl20sure9;
            leaderBoardSureTxt[199] = data.lvl20sure10;
        }

    }
}
