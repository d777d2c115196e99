// Issue 6: accounts, cloud save and leaderboards through SignInOtomatik and the scripts that call PlayFab, on its stand-in.
// The stand-in answers on the next frame, so each call is followed by a step.
using System.Collections.Generic;
using System.Linq;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Checks sign-in, cloud save and leaderboards by driving SignInOtomatik and the other menu scripts
/// against PlayFabClientAPI. Replies arrive only during Host.Step or Host.Run, so every request is
/// followed by frames before any result is read. Account, Board and CloudData call the client API
/// directly: Account sets up other players and their statistics, while Board and CloudData read
/// back what the game sent. Register types credentials into the menu's register fields and presses
/// register. Tests that call Host.Reset with Application.persistentDataPath and reopen the menu
/// check what the game restores at its next start.
/// </summary>
public class AccountTests : EngineTest
{
	/// <summary>Another player on the service (registering signs the service in as them, not the game).</summary>
	static void Account(string user, string password, string display = null, Dictionary<string, string> data = null, params (string stat, int value)[] stats)
	{
		// The requests are queued in this order without callbacks. The name, data and statistics
		// therefore follow the registration they belong to, and the single Host.Step at the end is
		// what lets them be answered. With no stats passed, an empty Statistics list is sent.
		PlayFabClientAPI.RegisterPlayFabUser(new RegisterPlayFabUserRequest { Username = user, Password = password }, null, null);
		if (display != null) PlayFabClientAPI.UpdateUserTitleDisplayName(new UpdateUserTitleDisplayNameRequest { DisplayName = display }, null, null);
		if (data != null) PlayFabClientAPI.UpdateUserData(new UpdateUserDataRequest { Data = data }, null, null);
		PlayFabClientAPI.UpdatePlayerStatistics(new UpdatePlayerStatisticsRequest
		{ Statistics = stats.Select(s => new StatisticUpdate { StatisticName = s.stat, Value = s.value }).ToList() }, null, null);
		Host.Step();
	}

	static List<PlayerLeaderboardEntry> Board(string stat)
	{
		List<PlayerLeaderboardEntry> board = null;
		// A limit of 100 covers every entry these tests create. No error callback is given, so the
		// method returns null unless the success reply came during the step.
		PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest { StatisticName = stat, MaxResultsCount = 100 }, r => board = r.Leaderboard, null);
		Host.Step();
		return board;
	}

	static Dictionary<string, string> CloudData()
	{
		Dictionary<string, string> data = null;
		// Each UserDataRecord is flattened to its Value string so tests compare plain strings. The
		// result is null if no reply arrived during the step.
		PlayFabClientAPI.GetUserData(new GetUserDataRequest(), r => data = r.Data.ToDictionary(d => d.Key, d => d.Value.Value), null);
		Host.Step();
		return data;
	}

	static void Register(MenuScene menu, string user, string password)
	{
		menu.signIn.register_username.text = user;
		menu.signIn.register_password.text = password;
		menu.signIn.registerforPlayfab();
		// Three frames give the replies chained after registerforPlayfab time to arrive before the
		// caller asserts.
		Host.Step(3);
	}


	[Fact]
	public void RegisterSignsInSavesTheCredentialsNamesThePlayerAndClosesTheCanvas()
	{
		var menu = MenuParts.Open();
		Register(menu, "rider42", "pass1234");
		// The playfablogin key is 1 while the game counts itself signed in and 0 otherwise. Every
		// test here reads sign-in state this way.
		Assert.Equal(1, PlayerPrefs.GetInt("playfablogin"));
		Assert.Equal("rider42", menu.prefs.playerName);
		Assert.Equal("rider42", PlayerPrefs.GetString("playerName"));
		Assert.False(menu.signIn.register_login_canvas.activeSelf);
		// The in-memory credentials and the special-login flag are wiped before LoadPlayerCoinData
		// runs. The assert after it passes only if registration saved them, not just held them in
		// fields.
		menu.prefs.playfabusername = menu.prefs.playfabpassword = null;
		menu.prefs.is_user_special_login = false;
		menu.prefs.LoadPlayerCoinData();
		Assert.Equal(("rider42", "pass1234", true), (menu.prefs.playfabusername, menu.prefs.playfabpassword, menu.prefs.is_user_special_login));
		NoExceptions();
	}

	[Theory]
	[InlineData("rider42", "pass", "Password is invalid (6-24 characters).")]
	[InlineData("ri", "pass1234", "Username is invalid (3-24 characters).")]
	public void RegisterShowsWhyItRefusedAndStaysSignedOut(string user, string password, string message)
	{
		var menu = MenuParts.Open();
		Register(menu, user, password);
		// In the first case the password "pass" has 4 characters, below the 6-24 range. In the
		// second the user "ri" has 2, below 3-24. Either way the canvas stays open and
		// playfablogin stays 0.
		Assert.Equal(message, menu.signIn.registermenu_warning.text);
		Assert.Equal(0, PlayerPrefs.GetInt("playfablogin"));
		Assert.True(menu.signIn.register_login_canvas.activeSelf);
	}

	[Fact]
	public void ATakenNameShowsItsMessageAndSignsInWithIt()
	{
		// The name already exists on the service. Registering it is refused, yet the test expects
		// the script to show the message and still end up signed in with the same credentials.
		Account("rider42", "pass1234");
		var menu = MenuParts.Open();
		Register(menu, "rider42", "pass1234");
		Assert.Equal("That username is already taken.", menu.signIn.registermenu_warning.text);
		Assert.Equal(1, PlayerPrefs.GetInt("playfablogin"));
		Assert.Equal("rider42", menu.prefs.playerName);
	}

	[Fact]
	public void DefaultLoginSignsInAndItsSavedCredentialsSignInAgainAtTheNextStart()
	{
		// The account playfabDefaultUserLogin signs into is created first, so the login has
		// something to find.
		Account("genericuser", "genericpass");
		var menu = MenuParts.Open();
		menu.signIn.playfabDefaultUserLogin();
		Host.Step(2);
		Assert.Equal(1, PlayerPrefs.GetInt("playfablogin"));
		Assert.Equal("genericuser", menu.prefs.playerName);

		// The account is created again after the reset. Opening the menu alone, with no button
		// pressed, must then sign in from what was saved, and keep the canvas hidden.
		Host.Reset(Application.persistentDataPath);
		Account("genericuser", "genericpass");
		menu = MenuParts.Open();
		Assert.Equal(1, PlayerPrefs.GetInt("playfablogin"));
		Assert.Equal("genericuser", menu.prefs.playerName);
		Assert.False(menu.signIn.register_login_canvas.activeSelf);
		NoExceptions();
	}

	[Fact]
	public void TheLoginButtonSignsInWithTheTypedNameAndPassword()
	{
		Account("rider42", "pass1234");
		var menu = MenuParts.Open();
		menu.signIn.login_username.text = "rider42";
		menu.signIn.login_password.text = "pass1234";
		menu.signIn.loginmenu_loginBtnFunction();
		Host.Step(2);
		Assert.Equal(1, PlayerPrefs.GetInt("playfablogin"));
		Assert.Equal("rider42", menu.prefs.playerName);
		Assert.False(menu.signIn.register_login_canvas.activeSelf);
		NoExceptions();
	}

	/// <summary>
	/// Reads the private string field by reflection. If the field is renamed, GetField returns null
	/// and the call throws a NullReferenceException instead of failing an assert.
	/// </summary>
	static string LoginMessage(MenuScene menu) =>
		(string)typeof(SignInOtomatik).GetField("loginmenu_errorLabel", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(menu.signIn);

	[Fact]
	public void AFailedLoginClearsTheLoginStateForGood()
	{
		var menu = MenuParts.Open();
		Register(menu, "rider42", "pass1234");
		// rider42 exists but genericuser was never created, so the default login fails with the
		// not-found message and must reset playfablogin and is_user_special_login.
		menu.signIn.playfabDefaultUserLogin();
		Host.Step(2);
		Assert.Equal(0, PlayerPrefs.GetInt("playfablogin"));
		Assert.False(menu.prefs.is_user_special_login);
		Assert.Equal("That account could not be found.", LoginMessage(menu));

		// After the reset genericuser does exist, yet the start-up must still not sign in. This
		// shows the failure cleared the saved login state rather than only the session.
		Host.Reset(Application.persistentDataPath);
		Account("genericuser", "genericpass");
		menu = MenuParts.Open();
		Assert.Equal(0, PlayerPrefs.GetInt("playfablogin"));
	}

	[Theory]
	[InlineData(PlayFabErrorCode.InvalidUsernameOrPassword, null, "Wrong password for that user.")]
	[InlineData(PlayFabErrorCode.AccountBanned, null, "That account has been banned.")]
	[InlineData(PlayFabErrorCode.InvalidParams, "Password", "Password is invalid (6-24 characters).")]
	[InlineData(PlayFabErrorCode.InvalidParams, "Username", "Username is invalid (3-24 characters).")]
	[InlineData(PlayFabErrorCode.NotAuthenticated, null, "Unknown Error.")]
	public void ALoginErrorPicksItsMessage(PlayFabErrorCode code, string field, string message)
	{
		var menu = MenuParts.Open();
		// For InvalidParams the key of ErrorDetails picks the message, with "Password" and
		// "Username" giving the two length messages. The other codes pass null details.
		// NotAuthenticated has no message of its own and falls to "Unknown Error.".
		var details = field == null ? null : new Dictionary<string, List<string>> { { field, new List<string>() } };
		// The error handler is called directly with no request made, so no step is needed before
		// reading the label.
		menu.signIn.loginOnPlayFabError(new PlayFabError { Error = code, ErrorDetails = details });
		Assert.Equal(message, LoginMessage(menu));
	}

	[Fact]
	public void SignInMergesTheCloudDataWithTheLocalOnesSendsThemBackAndSaves()
	{
		Account("genericuser", "genericpass", data: new Dictionary<string, string>
			{ { "coin", "900" }, { "noads", "1" }, { "motor3", "1" }, { "adam2", "1" }, { "levelpaket2", "1" } });
		var menu = MenuParts.Open();
		// These purchases exist only locally. Key numbers relate to indices differently per kind:
		// motor3 is alinanMotor[2] and adam2 is alinanAdam[1] (number minus one), but levelpaket2
		// is levelpacket[0] (number minus two). So these three become motor5, adam6 and
		// levelpaket4 in the cloud.
		menu.prefs.alinanMotor[4] = menu.prefs.alinanAdam[5] = menu.prefs.levelpacket[2] = 1;
		menu.signIn.playfabDefaultUserLogin();
		// Four frames cover the login reply, the data fetch and the upload of the merged set.
		Host.Step(4);
		var p = menu.prefs;
		Assert.Equal((900, 1, 1, 1, 1), (p.coin, p.noads, p.alinanMotor[2], p.alinanAdam[1], p.levelpacket[0]));
		// The expected keys are the union of the five cloud keys and the three local ones. Ordinal
		// ordering makes the comparison independent of the order the service returns.
		Assert.Equal(new[] { "adam2", "adam6", "coin", "levelpaket2", "levelpaket4", "motor3", "motor5", "noads" },
			CloudData().Keys.OrderBy(k => k, System.StringComparer.Ordinal));
		Assert.Equal("900", CloudData()["coin"]);

		Host.Reset(Application.persistentDataPath);
		menu = MenuParts.Open();
		// After the restart both the cloud-only motor (index 2) and the local-only one (index 4)
		// are still owned, so the merged set was saved locally too.
		Assert.Equal((900, 1, 1), (menu.prefs.coin, menu.prefs.alinanMotor[2], menu.prefs.alinanMotor[4]));
		NoExceptions();
	}

	[Fact]
	public void NothingGoesToTheCloudWhileTheGameIsSignedOut()
	{
		// Registering this account leaves the service with a signed-in player while playfablogin
		// is still 0. The empty results therefore show that the game's own flag, not the service
		// state, stops each send.
		Account("other", "secret1");
		var menu = MenuParts.Open();
		var s = menu.signIn;
		s.SendUserCoinData(500); s.SendUserNoAdsData(); s.SendUserLevelPacketData(3); s.SendUserMotorData(4); s.SendUserDriverData(5);
		s.UpdateADsDataStatistic();
		menu.prefs.UpdatePlayerLevelBestTimeStatistics(2, 6543);
		Host.Step(2);
		Assert.Empty(CloudData());
		Assert.Empty(Board("BestTime"));
		Assert.Empty(Board("level2"));
	}

	/// <summary>
	/// Creates count Text components named name0 to name(count-1), e.g. "liderboardisim0" to
	/// "liderboardisim9" for count 10.
	/// </summary>
	static Text[] Texts(string name, int count) => Enumerable.Range(0, count).Select(i => MenuScene.Add<Text>(name + i)).ToArray();

	/// <summary>The single race menu's level panel with its leaderboard lines.</summary>
	static singleMenu_yonetim SingleMenu()
	{
		// The object is created inactive and activated only after every field is set. Unity runs
		// Awake when a component's object becomes active, so the script's start-up code sees the
		// filled fields.
		var go = MenuScene.Object("singleMenu", null, false);
		var m = go.AddComponent<singleMenu_yonetim>();
		m.LevelPacketCanvas = MenuScene.Object("LevelPacketCanvas");
		m.lvl_bilgilendirme_pnl = MenuScene.Object("lvl_bilgilendirme_pnl", null, false);
		m.level_spec_text0 = MenuScene.Add<Text>("level_spec_text0");
		m.level_spec_text = Texts("level_spec_text", 3);
		m.LevelBilgilendirmeTxtArray = new string[60];
		m.liderboardisim = Texts("liderboardisim", 10);
		m.liderboardderece = Texts("liderboardderece", 10);
		go.SetActive(true);
		return m;
	}

	[Fact]
	public void LevelBoardsAreRefreshedShownSavedAndReadBackAtTheNextStart()
	{
		// Level times are stored negated, so a higher value is a shorter time. player1 gets -6111,
		// shown as 01:01:11 (61.11 s), and player10 gets -7110, shown as 01:11:10. player11
		// (-7221) falls outside the ten lines.
		for (int i = 1; i <= 11; i++) Account("player" + i, "secret1", "Rider" + i, null, ("level1", -(6000 + 111 * i)));
		Account("quinn", "secret1", "Quinn", null, ("level20", -4321));
		var menu = MenuParts.Open();
		Register(menu, "rider42", "pass1234");
		var single = SingleMenu();
		// Runs 8.5 seconds in 0.1 s frames so the board refreshes that follow sign-in complete
		// before the level button reads them.
		Host.Run(8.5f, 0.1f);
		single.level1_bttn();
		Assert.Equal(("1 Rider1", "01:01:11"), (single.liderboardisim[0].text, single.liderboardderece[0].text));
		Assert.Equal(("10 Rider10", "01:11:10"), (single.liderboardisim[9].text, single.liderboardderece[9].text));
		Host.Run(38f, 0.1f);
		menu.signIn.showLeaderBoardLevel(20);
		// Each level has ten lines in leaderBoardTxt, level n starting at (n-1)*10. Level 20
		// therefore starts at 190, where Quinn's -4321 shows as 00:43:21.
		Assert.Equal(("1 Quinn", "00:43:21"), (menu.signIn.leaderBoardTxt[190], menu.signIn.leaderBoardSureTxt[190]));
		Host.Run(44f, 0.1f);

		Host.Reset(Application.persistentDataPath);
		menu = MenuParts.Open();
		// These are read right after the restart with no refresh run, so the lines must come from
		// what was saved before.
		Assert.Equal(("1 Rider1", "01:01:11"), (menu.signIn.leaderBoardTxt[0], menu.signIn.leaderBoardSureTxt[0]));
		Assert.Equal(("10 Rider10", "1 Quinn"), (menu.signIn.leaderBoardTxt[9], menu.signIn.leaderBoardTxt[190]));
		NoExceptions();
	}

	[Fact]
	public void BestTimeGoesNegatedToItsLevelBoardAndTheBestTimeBoardSetsTheAdsFlag()
	{
		Account("admin", "secret1", null, null, ("BestTime", 1));
		var menu = MenuParts.Open();
		Register(menu, "rider42", "pass1234");
		// A best time of 6543 must arrive on the level4 board as -6543 under the registered name.
		menu.prefs.UpdatePlayerLevelBestTimeStatistics(4, 6543);
		menu.signIn.UpdateADsDataStatistic();
		menu.signIn.adsDatafromLeaderBoard();
		Host.Step(2);
		var best = Assert.Single(Board("level4"));
		Assert.Equal((-6543, "rider42"), (best.StatValue, best.DisplayName));
		// The admin's 1 ranks above rider42's 0 written by UpdateADsDataStatistic.
		// adsDatafromLeaderBoard reads this board and copies the result into
		// adsControlfromPlayFab.
		Assert.Equal(new[] { 1, 0 }, Board("BestTime").Select(e => e.StatValue));
		Assert.Equal(1, menu.prefs.adsControlfromPlayFab);
	}

	[Fact]
	public void TheLeaderBoardShowsTheTopThreeOfLevelOne()
	{
		Account("aaa", "secret1", "Ann", null, ("level1", 500));
		// bbb has no display name, so its line is expected to show its PlayFabId instead. Dan's 50
		// is fourth and must not appear.
		Account("bbb", "secret1", null, null, ("level1", 300));
		Account("ccc", "secret1", "Cem", null, ("level1", 100));
		Account("ddd", "secret1", "Dan", null, ("level1", 50));
		var menu = MenuParts.Open();
		Register(menu, "rider42", "pass1234");
		var board = MenuScene.Add<PlayFabLeaderBoard>("PlayFabLeaderBoard");
		board.birinci = MenuScene.Add<Text>("birinci");
		board.ikinci = MenuScene.Add<Text>("ikinci");
		board.ucuncu = MenuScene.Add<Text>("ucuncu");
		board.showLeaderBoard();
		Host.Step();
		Assert.Equal("1 Ann 500", board.birinci.text);
		Assert.Equal("2 " + Board("level1")[1].PlayFabId + " 300", board.ikinci.text);
		Assert.Equal("3 Cem 100", board.ucuncu.text);
	}

	[Fact]
	public void CoinsGoToTheCloudAndComeBackIntoTheText()
	{
		var menu = MenuParts.Open();
		Register(menu, "rider42", "pass1234");
		var manager = MenuScene.Add<gamamanager>("gamamanager");
		manager.playfabText = MenuScene.Add<Text>("playfabText");
		// The coin value set on gamecontrol travels through SetUserData, and GetUserData writes it
		// back into playfabText. UpdatePlayerStatistics posts the same 370 to the level1 board.
		menu.game.coin = 370;
		manager.SetUserData();
		manager.UpdatePlayerStatistics();
		Host.Step();
		manager.GetUserData();
		Host.Step();
		Assert.Equal("370", manager.playfabText.text);
		Assert.Equal(370, Assert.Single(Board("level1")).StatValue);
	}

	[Fact]
	public void SetPlayfabUsernameNamesThePlayerAfterTheLocalUser()
	{
		var menu = MenuParts.Open();
		Register(menu, "rider42", "pass1234");
		// The display name must come from Social.localUser.userName, not from the registered name
		// rider42.
		menu.signIn.setPlayfabUsername();
		menu.prefs.UpdatePlayerLevelBestTimeStatistics(1, 6543);
		Host.Step();
		Assert.Equal(Social.localUser.userName, Assert.Single(Board("level1")).DisplayName);
	}
}
