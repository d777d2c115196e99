/*
 * Runs the single-race level selection menu. It reads the twenty per-level star counts from the
 * shared playerPrefsDegerleri.control object, sums them into five packs of four levels, and works
 * out which packs may be bought. Each frame, Update refreshes the price and star progress texts
 * for the pack on screen, plays the warning pulse animations, and shows either the purchase canvas
 * or the register panel, depending on the screen index levelEkranYer. The arrow handlers move that
 * index, and openLevelPacketwithCoin spends coins to unlock the pack on screen and reports it
 * through SignInOtomatik. The twenty level buttons fill the info panel and leaderboard, and
 * race_start then stores the chosen level for the race.
 */
using UnityEngine;
using UnityEngine.UI;

public class singleMenu_yonetim : MonoBehaviour
{
	/// <summary>
	/// Selected level, from 1 to 20, set by the levelN_bttn handlers and written out by race_start;
	/// it stays 0 until a level button is pressed.
	/// </summary>
	public int levelnumber = 0; 
	public UIManager uimanager; 
	public GameObject solOk, sagOk, lvl_panel, lvl_bilgilendirme_pnl, registerMenu_obj; 
	public Text level_spec_text0; 
	/// <summary>
	/// Coin prices for packs 2 to 5, shown and charged on screens 1 to 4 respectively.
	/// </summary>
	public int levelPacket2Coin; 
	public int levelPacket3Coin; 
	public int levelPacket4Coin; 
	public int levelPacket5Coin; 
	public Text levelPaketCoinTxt; 
	public Text levelPaketStarTxt; 
	/// <summary>
	/// Local copy of the twenty per-level star counts, filled only in Start, so the totals below
	/// reflect the values at scene start.
	/// </summary>
	private int[] levelYildizSayilari; 
	/// <summary>
	/// Star totals per pack of four consecutive levels: pack 1 covers indices 0 to 3, pack 2 covers
	/// 4 to 7, up to pack 5 with 16 to 19.
	/// </summary>
	private int LevelPacket1YildizToplam = 0; 
	private int LevelPacket2YildizToplam = 0; 
	private int LevelPacket3YildizToplam = 0; 
	private int LevelPacket4YildizToplam = 0; 
	private int LevelPacket5YildizToplam = 0; 
	/// <summary>
	/// True when the earlier pack meets the star requirement of the next one, so
	/// YildizKontrolLevelPacket1 gates buying pack 2 and YildizKontrolLevelPacket4 gates pack 5.
	/// </summary>
	private bool YildizKontrolLevelPacket1 = false; 
	private bool YildizKontrolLevelPacket2 = false; 
	private bool YildizKontrolLevelPacket3 = false; 
	private bool YildizKontrolLevelPacket4 = false; 
	public bool isSingleRaceMenuEnable = false; 
	/// <summary>
	/// Star total of the pack before the one on screen, used only to build levelPaketStarTxt.
	/// </summary>
	private int tempLevelPacketYildizToplami; 
	private int tempLevelEkranYerIndexDuzeltme = 0; 
	/// <summary>
	/// Holds three description lines per level, so level n uses entries (n-1)*3 to (n-1)*3+2 and
	/// twenty levels need 60 entries.
	/// </summary>
	public string[] LevelBilgilendirmeTxtArray; 
	public Text[] level_spec_text; 
	public GameObject LevelPacketCanvas; 
	public RectTransform rect_coin, rect_star; 
	/// <summary>
	/// Each flag starts its pulse animation, which Update then calls every frame until the
	/// animation clears the flag itself.
	/// </summary>
	private bool isCoinUyari = false, isStarUyari = false; 
	/// <summary>
	/// Elapsed time of each pulse; each one is reset to 0 when its animation ends, so the next
	/// warning starts from the beginning.
	/// </summary>
	private float timerCoin = 0, timerStar = 0; 
	public Text birinciDereceTxt, ikinciDereceTxt, ucuncuDereceTxt; 
	public string defaultBirinciIsim; 
	public string defaultBirinciDerece; 
	public string defaultIkinciIsim; 
	public string defaultIkinciDerece; 
	public string defaultUcuncuisim; 
	public string defaultUcuncuDerece; 
	public sosyalMenuBtnYonetim sosyalMenu; 
	public Text birinciSureTxt, ikinciSureTxt, ucuncuSureTxt; 
	/// <summary>
	/// Star totals the earlier pack must reach before packs 2 to 5 can be bought, shown after the
	/// slash in levelPaketStarTxt.
	/// </summary>
	public int levelPacket2Star; 
	public int levelPacket3Star; 
	public int levelPacket4Star; 
	public int levelPacket5Star; 
	/// <summary>
	/// Ten name labels and ten time labels for the leaderboard rows, written by
	/// liderboardTextAyarlama.
	/// </summary>
	public Text[] liderboardisim; 
	public Text[] liderboardderece; 

	/// <summary>
	/// Loads star counts, computes the pack totals and unlock conditions, and, when returning from
	/// a finished level, reopens the menu at the saved screen.
	/// </summary>
	void Start ()
	{
		levelYildizSayilari = new int[20];
		// Kept hidden until Update finds a locked pack on screen.
		LevelPacketCanvas.SetActive (false);
		// Each index falls into exactly one of the five ranges below, so every level's stars are
		// counted once.
		for (int i = 0; i < 20; i++) {
			levelYildizSayilari [i] = playerPrefsDegerleri.control.levelStars [i];
			if (i < 4) {
				LevelPacket1YildizToplam += levelYildizSayilari [i];
			}
			if (i > 3 && i < 8) {
				LevelPacket2YildizToplam += levelYildizSayilari [i];
			}
			if (i > 7 && i < 12) {
				LevelPacket3YildizToplam += levelYildizSayilari [i];
			}
			if (i > 11 && i < 16) {
				LevelPacket4YildizToplam += levelYildizSayilari [i];
			}
			if (i > 15 && i < 20) {
				LevelPacket5YildizToplam += levelYildizSayilari [i];
			}
		}

		// A pack is ready only if its total reaches the next pack's requirement and each of its
		// four levels has at least one star; e.g. with levelPacket2Star = 8 and stars 3,3,2,0 the
		// total is 8, but index 3 has none, so the flag stays false.
		YildizKontrolLevelPacket1 = LevelPacket1YildizToplam >= levelPacket2Star && levelYildizSayilari [0] > 0 && levelYildizSayilari [1] > 0 && levelYildizSayilari [2] > 0 && levelYildizSayilari [3] > 0;
		YildizKontrolLevelPacket2 = LevelPacket2YildizToplam >= levelPacket3Star && levelYildizSayilari [4] > 0 && levelYildizSayilari [5] > 0 && levelYildizSayilari [6] > 0 && levelYildizSayilari [7] > 0;
		YildizKontrolLevelPacket3 = LevelPacket3YildizToplam >= levelPacket4Star && levelYildizSayilari [8] > 0 && levelYildizSayilari [9] > 0 && levelYildizSayilari [10] > 0 && levelYildizSayilari [11] > 0;
		YildizKontrolLevelPacket4 = LevelPacket4YildizToplam >= levelPacket5Star && levelYildizSayilari [12] > 0 && levelYildizSayilari [13] > 0 && levelYildizSayilari [14] > 0 && levelYildizSayilari [15] > 0;

		// singleRaceMenuEnable runs before the flag is cleared, so it keeps the saved
		// levelEkranYer instead of resetting it to 0; clearing the flag afterwards makes later
		// openings start at screen 0.
		if (playerPrefsDegerleri.control.levelfinishToSingleRaceMenu) {
			uimanager.singleRaceButton ();
			singleRaceMenuEnable ();
			this.GetComponent<singleMenu_lvl_pnl_mngmt> ().sub_pnl_mngmt ();
			sosyalMenu.sosyalBtnDisable ();
			playerPrefsDegerleri.control.levelfinishToSingleRaceMenu = false;

			// Screen 0 has no screen to its left and screen 4 none to its right, so the matching
			// arrow is hidden; middle screens show both.
			if (playerPrefsDegerleri.control.levelEkranYer == 0) {
				solOk.SetActive (false);
				sagOk.SetActive (true);
			} else if (playerPrefsDegerleri.control.levelEkranYer == 4) {
				solOk.SetActive (true);
				sagOk.SetActive (false);
			} else {
				solOk.SetActive (true);
				sagOk.SetActive (true);
			}
		}
	}

	void Update ()
	{
		tempLevelEkranYerIndexDuzeltme = playerPrefsDegerleri.control.levelEkranYer + 2;
		// Screens 1 to 4 each show the next pack's coin price and the earlier pack's star total
		// against its requirement; e.g. screen 2 shows levelPacket3Coin and
		// LevelPacket2YildizToplam/levelPacket3Star, while screens 0 and 99 leave both texts
		// untouched.
		switch (playerPrefsDegerleri.control.levelEkranYer) {
		case 1:
			levelPaketCoinTxt.text = levelPacket2Coin.ToString ();
			tempLevelPacketYildizToplami = LevelPacket1YildizToplam;
			levelPaketStarTxt.text = tempLevelPacketYildizToplami.ToString () + "/";

			levelPaketStarTxt.text = tempLevelPacketYildizToplami.ToString () + "/" + levelPacket2Star;

			break;
		case 2:
			levelPaketCoinTxt.text = levelPacket3Coin.ToString ();
			tempLevelPacketYildizToplami = LevelPacket2YildizToplam;
			levelPaketStarTxt.text = tempLevelPacketYildizToplami.ToString () + "/" + levelPacket3Star;
			break;
		case 3:
			levelPaketCoinTxt.text = levelPacket4Coin.ToString ();
			tempLevelPacketYildizToplami = LevelPacket3YildizToplam;
			levelPaketStarTxt.text = tempLevelPacketYildizToplami.ToString () + "/" + levelPacket4Star;
			break;
		case 4:
			levelPaketCoinTxt.text = levelPacket5Coin.ToString ();
			tempLevelPacketYildizToplami = LevelPacket4YildizToplam;
			levelPaketStarTxt.text = tempLevelPacketYildizToplami.ToString () + "/" + levelPacket5Star;
			break;
		}

		// Both pulse methods clear their own flags after about one second, so these calls stop by
		// themselves.
		if (isCoinUyari) {
			coinButtonUyari ();
		}
		if (isStarUyari) {
			starButtonUyari ();
		}
		if (!isCoinUyari && !isStarUyari) {
		}
		// Only while the menu is open: screen 0 never shows the purchase canvas and shows the
		// register panel to users without the special login; screens 1 to 4 show the canvas while
		// their pack is not marked 1, hiding the register panel.
		if (isSingleRaceMenuEnable) {
			if (playerPrefsDegerleri.control.levelEkranYer == 0) {
				LevelPacketCanvas.SetActive (false);
				if (!playerPrefsDegerleri.control.is_user_special_login) {
					registerMenu_obj.SetActive (true);
				} else {
					registerMenu_obj.SetActive (false);
				}
			} else if (playerPrefsDegerleri.control.levelEkranYer == 1) {
				// The levelpacket index is one less than the screen index, the same mapping
				// openLevelPacketwithCoin uses when it marks a purchase.
				if (playerPrefsDegerleri.control.levelpacket [0] == 1) {
					LevelPacketCanvas.SetActive (false);
					if (!playerPrefsDegerleri.control.is_user_special_login) {
						registerMenu_obj.SetActive (true);
					}
				} else {
					LevelPacketCanvas.SetActive (true);
					registerMenu_obj.SetActive (false);
				}
			} else if (playerPrefsDegerleri.control.levelEkranYer == 2) {
				if (playerPrefsDegerleri.control.levelpacket [1] == 1) {
					LevelPacketCanvas.SetActive (false);
					if (!playerPrefsDegerleri.control.is_user_special_login) {
						registerMenu_obj.SetActive (true);
					}
				} else {
					LevelPacketCanvas.SetActive (true);
					registerMenu_obj.SetActive (false);
				}
			} else if (playerPrefsDegerleri.control.levelEkranYer == 3) {
				if (playerPrefsDegerleri.control.levelpacket [2] == 1) {
					LevelPacketCanvas.SetActive (false);
					if (!playerPrefsDegerleri.control.is_user_special_login) {
						registerMenu_obj.SetActive (true);
					}
				} else {
					LevelPacketCanvas.SetActive (true);
					registerMenu_obj.SetActive (false);
				}
			} else if (playerPrefsDegerleri.control.levelEkranYer == 4) {
				if (playerPrefsDegerleri.control.levelpacket [3] == 1) {
					LevelPacketCanvas.SetActive (false);
					if (!playerPrefsDegerleri.control.is_user_special_login) {
						registerMenu_obj.SetActive (true);
					}
				} else {
					LevelPacketCanvas.SetActive (true);
					registerMenu_obj.SetActive (false);
				}
			}
		}
	}

	/// <summary>
	/// Opens the level grid with the right arrow visible and resets to screen 0, unless Start is
	/// restoring a screen after a race, when levelfinishToSingleRaceMenu is still true.
	/// </summary>
	public void singleRaceMenuEnable ()
	{
		sagOk.SetActive (true);
		lvl_panel.SetActive (true);
		isSingleRaceMenuEnable = true;
		if (!playerPrefsDegerleri.control.levelfinishToSingleRaceMenu) {
			playerPrefsDegerleri.control.levelEkranYer = 0;
		}
	}

	/// <summary>
	/// Closes every part of the menu; setting levelEkranYer to 99 means none of the screen cases in
	/// Update or openLevelPacketwithCoin match while the menu is closed.
	/// </summary>
	public void singleRaceMenuDisable ()
	{
		sagOk.SetActive (false);
		solOk.SetActive (false);
		lvl_panel.SetActive (false);
		lvl_bilgilendirme_pnl.SetActive (false);
		LevelPacketCanvas.SetActive (false);
		isSingleRaceMenuEnable = false;
		registerMenu_obj.SetActive (false);
		playerPrefsDegerleri.control.levelEkranYer = 99;
	}

	/// <summary>
	/// Moves one screen left and closes the level info panel; reaching screen 0 hides the left
	/// arrow.
	/// </summary>
	public void sol_ok ()
	{
		playerPrefsDegerleri.control.levelEkranYer--;
		sagOk.SetActive (true);
		lvl_bilgilendirme_pnl.SetActive (false);
		if (playerPrefsDegerleri.control.levelEkranYer == 0) {
			solOk.SetActive (false);
		}
	}

	/// <summary>
	/// Moves one screen right; the right arrow hides once the index passes 3, so screen 4 is the
	/// last one reached this way.
	/// </summary>
	public void sag_ok ()
	{
		playerPrefsDegerleri.control.levelEkranYer++;
		solOk.SetActive (true);
		lvl_bilgilendirme_pnl.SetActive (false);
		if (playerPrefsDegerleri.control.levelEkranYer > 3) {
			sagOk.SetActive (false);
		}
	}

	/// <summary>
	/// Buys the pack on screen if the earlier pack's star flag is set and coin is at least the
	/// price. It deducts the price, marks levelpacket[screen-1] as 1, saves, and sends the new coin
	/// total and pack number through SignInOtomatik. Otherwise it sets the warning flags for
	/// whatever is lacking, so Update pulses the coin or star icon, or both.
	/// </summary>
	public void openLevelPacketwithCoin ()
	{
		switch (playerPrefsDegerleri.control.levelEkranYer) {
		case 1:
			if (YildizKontrolLevelPacket1) {
				// The two comparisons amount to coin >= price; e.g. with 300 coins and a price of
				// 300 the purchase goes through and leaves 0.
				if (playerPrefsDegerleri.control.coin > levelPacket2Coin || playerPrefsDegerleri.control.coin == levelPacket2Coin) {
					playerPrefsDegerleri.control.coin -= levelPacket2Coin;
					playerPrefsDegerleri.control.levelpacket [0] = 1;
					playerPrefsDegerleri.control.SavePlayerCoinData ();
					SignInOtomatik.signOtomatik.SendUserCoinData (playerPrefsDegerleri.control.coin);
					// Screen 1 unlocks pack 2, so the pack number sent is levelEkranYer + 1.
					SignInOtomatik.signOtomatik.SendUserLevelPacketData (playerPrefsDegerleri.control.levelEkranYer + 1);
				} else {
					isCoinUyari = true;
				}
			} else {
				// When stars are lacking, the star icon always pulses, and the coin icon pulses
				// too if coins are also short.
				if (playerPrefsDegerleri.control.coin < levelPacket2Coin) {
					isCoinUyari = true;
					isStarUyari = true;
				} else if (playerPrefsDegerleri.control.coin > levelPacket2Coin || playerPrefsDegerleri.control.coin == levelPacket2Coin) {
					isStarUyari = true;
				}
			}
			break;
		case 2:
			if (YildizKontrolLevelPacket2) {
				if (playerPrefsDegerleri.control.coin > levelPacket3Coin || playerPrefsDegerleri.control.coin == levelPacket3Coin) {
					playerPrefsDegerleri.control.coin -= levelPacket3Coin;
					playerPrefsDegerleri.control.levelpacket [1] = 1;
					playerPrefsDegerleri.control.SavePlayerCoinData ();
					SignInOtomatik.signOtomatik.SendUserCoinData (playerPrefsDegerleri.control.coin);
					SignInOtomatik.signOtomatik.SendUserLevelPacketData (playerPrefsDegerleri.control.levelEkranYer + 1);
				} else {
					isCoinUyari = true;
				}
			} else {
				if (playerPrefsDegerleri.control.coin < levelPacket3Coin) {
					isStarUyari = true;
					isCoinUyari = true;
				} else if (playerPrefsDegerleri.control.coin > levelPacket3Coin || playerPrefsDegerleri.control.coin == levelPacket3Coin) {
					isStarUyari = true;
				}
			}
			break;
		case 3:
			if (YildizKontrolLevelPacket3) {
				if (playerPrefsDegerleri.control.coin > levelPacket4Coin || playerPrefsDegerleri.control.coin == levelPacket4Coin) {
					playerPrefsDegerleri.control.coin -= levelPacket4Coin;
					playerPrefsDegerleri.control.levelpacket [2] = 1;
					playerPrefsDegerleri.control.SavePlayerCoinData ();
					SignInOtomatik.signOtomatik.SendUserCoinData (playerPrefsDegerleri.control.coin);
					SignInOtomatik.signOtomatik.SendUserLevelPacketData (playerPrefsDegerleri.control.levelEkranYer + 1);
				} else {
					isCoinUyari = true;
				}
			} else {
				if (playerPrefsDegerleri.control.coin < levelPacket4Coin) {
					isStarUyari = true;
					isCoinUyari = true;
				} else if (playerPrefsDegerleri.control.coin > levelPacket4Coin || playerPrefsDegerleri.control.coin == levelPacket4Coin) {
					isStarUyari = true;
				}
			}
			break;
		case 4:
			if (YildizKontrolLevelPacket4) {
				if (playerPrefsDegerleri.control.coin > levelPacket5Coin || playerPrefsDegerleri.control.coin == levelPacket5Coin) {
					playerPrefsDegerleri.control.coin -= levelPacket5Coin;
					playerPrefsDegerleri.control.levelpacket [3] = 1;
					playerPrefsDegerleri.control.SavePlayerCoinData ();
					SignInOtomatik.signOtomatik.SendUserCoinData (playerPrefsDegerleri.control.coin);
					SignInOtomatik.signOtomatik.SendUserLevelPacketData (playerPrefsDegerleri.control.levelEkranYer + 1);
				} else {
					isCoinUyari = true;
				}
			} else {
				if (playerPrefsDegerleri.control.coin < levelPacket5Coin) {
					isStarUyari = true;
					isCoinUyari = true;
				} else if (playerPrefsDegerleri.control.coin > levelPacket5Coin || playerPrefsDegerleri.control.coin == levelPacket5Coin) {
					isStarUyari = true;
				}
			}

			break;
		}
	}

	/// <summary>
	/// Grows the coin icon toward twice its size for the first half second, shrinks it back toward
	/// normal size for the next half, then stops and resets. A Lerp factor of 30*deltaTime closes
	/// part of the remaining gap each frame; e.g. at 60 fps it covers half the distance per frame.
	/// </summary>
	void coinButtonUyari ()
	{
		timerCoin += Time.deltaTime;
		if (timerCoin < 0.5f) {
			float scaleX = rect_coin.localScale.x;
			float scaleY = rect_coin.localScale.y;
			scaleX = Mathf.Lerp (scaleX, 2f, 30 * Time.deltaTime);
			scaleY = Mathf.Lerp (scaleY, 2f, 30 * Time.deltaTime);
			rect_coin.localScale = new Vector3 (scaleX, scaleY, 1);
		} else if (timerCoin > 0.5f && timerCoin < 1f) {
			float scaleX = rect_coin.localScale.x;
			float scaleY = rect_coin.localScale.y;
			scaleX = Mathf.Lerp (scaleX, 1f, 30 * Time.deltaTime);
			scaleY = Mathf.Lerp (scaleY, 1f, 30 * Time.deltaTime);
			rect_coin.localScale = new Vector3 (scaleX, scaleY, 1);
		} else if (timerCoin > 1f) {
			isCoinUyari = false;
			timerCoin = 0; 
		}
	}

	/// <summary>
	/// Pulses the star icon the same way, but its timer advances at double speed, so the whole
	/// pulse takes about half a second, and the grow phase uses the smaller factor of 20.
	/// </summary>
	void starButtonUyari ()
	{
		timerStar += 2 * Time.deltaTime;
		if (timerStar < 0.5f) {
			float scaleX = rect_star.localScale.x;
			float scaleY = rect_star.localScale.y;
			scaleX = Mathf.Lerp (scaleX, 2f, 20 * Time.deltaTime);
			scaleY = Mathf.Lerp (scaleY, 2f, 20 * Time.deltaTime);
			rect_star.localScale = new Vector3 (scaleX, scaleY, 1);
		} else if (timerStar > 0.5f && timerStar < 1f) {
			float scaleX = rect_star.localScale.x;
			float scaleY = rect_star.localScale.y;
			scaleX = Mathf.Lerp (scaleX, 1f, 30 * Time.deltaTime);
			scaleY = Mathf.Lerp (scaleY, 1f, 30 * Time.deltaTime);
			rect_star.localScale = new Vector3 (scaleX, scaleY, 1);
		} else if (timerStar > 1f) {
			isStarUyari = false;
			timerStar = 0; 
		}
	}

	public void race_start ()
	{
		// Stores the selected level and a race flag both in PlayerPrefs and in the shared control
		// object; no scene is loaded here.
		PlayerPrefs.SetInt ("secilenLevel", levelnumber);
		playerPrefsDegerleri.control.secilenLevel = levelnumber;
		PlayerPrefs.SetInt ("race", 1);
		playerPrefsDegerleri.control.raceControl = 1;
	}

	/// <summary>
	/// Every levelN_bttn handler follows the same steps: record the level, open the info panel with
	/// its title, copy the level's three description lines, ask SignInOtomatik for its leaderboard,
	/// and fill the rows. For level 1 the descriptions are entries 0 to 2.
	/// </summary>
	public void level1_bttn ()
	{
		levelnumber = 1;
		lvl_bilgilendirme_pnl.SetActive (true);
		level_spec_text0.text = "LEVEL1";
		for (int i = 0; i < 3; i++) {
			level_spec_text [i].text = LevelBilgilendirmeTxtArray [i + (levelnumber - 1) * 3];
		}
		lvl_bilgilendirme_pnl.SetActive (true);
		SignInOtomatik.signOtomatik.showLeaderBoardLevel (1);
		liderboardTextAyarlama (levelnumber);
	
	}

	/// <summary>
	/// Level 2 reads description entries 3 to 5.
	/// </summary>
	public void level2_bttn ()
	{
		levelnumber = 2;
		lvl_bilgilendirme_pnl.SetActive (true);
		level_spec_text0.text = "LEVEL2";
		for (int i = 0; i < 3; i++) {
			level_spec_text [i].text = LevelBilgilendirmeTxtArray [i + (levelnumber - 1) * 3];
		}
		lvl_bilgilendirme_pnl.SetActive (true);
		SignInOtomatik.signOtomatik.showLeaderBoardLevel (2);
		liderboardTextAyarlama (levelnumber);
	}

	public void level3_bttn ()
	{
		levelnumber = 3;
		lvl_bilgilendirme_pnl.SetActive (true);
		level_spec_text0.text = "LEVEL3";
		for (int i = 0; i < 3; i++) {
			level_spec_text [i].text = LevelBilgilendirmeTxtArray [i + (levelnumber - 1) * 3];
		}
		lvl_bilgilendirme_pnl.SetActive (true);
		SignInOtomatik.signOtomatik.showLeaderBoardLevel (3);
		liderboardTextAyarlama (levelnumber);
	}

	public void level4_bttn ()
	{
		levelnumber = 4;
		lvl_bilgilendirme_pnl.SetActive (true);
		level_spec_text0.text = "LEVEL4";
		for (int i = 0; i < 3; i++) {
			level_spec_text [i].text = LevelBilgilendirmeTxtArray [i + (levelnumber - 1) * 3];
		}
		lvl_bilgilendirme_pnl.SetActive (true);
		SignInOtomatik.signOtomatik.showLeaderBoardLevel (4);
		liderboardTextAyarlama (levelnumber);
	}

	public void level5_bttn ()
	{
		levelnumber = 5;
		lvl_bilgilendirme_pnl.SetActive (true);
		level_spec_text0.text = "LEVEL5";
		for (int i = 0; i < 3; i++) {
			level_spec_text [i].text = LevelBilgilendirmeTxtArray [i + (levelnumber - 1) * 3];
		}
		lvl_bilgilendirme_pnl.SetActive (true);
		SignInOtomatik.signOtomatik.showLeaderBoardLevel (5);
		liderboardTextAyarlama (levelnumber);
	}

	public void level6_bttn ()
	{
		levelnumber = 6;
		lvl_bilgilendirme_pnl.SetActive (true);
		level_spec_text0.text = "LEVEL6";
		for (int i = 0; i < 3; i++) {
			level_spec_text [i].text = LevelBilgilendirmeTxtArray [i + (levelnumber - 1) * 3];
		}
		lvl_bilgilendirme_pnl.SetActive (true);
		SignInOtomatik.signOtomatik.showLeaderBoardLevel (6);
		liderboardTextAyarlama (levelnumber);
	}

	public void level7_bttn ()
	{
		levelnumber = 7;
		lvl_bilgilendirme_pnl.SetActive (true);
		level_spec_text0.text = "LEVEL7";
		for (int i = 0; i < 3; i++) {
			level_spec_text [i].text = LevelBilgilendirmeTxtArray [i + (levelnumber - 1) * 3];
		}
		lvl_bilgilendirme_pnl.SetActive (true);
		SignInOtomatik.signOtomatik.showLeaderBoardLevel (7);
		liderboardTextAyarlama (levelnumber);
	}

	public void level8_bttn ()
	{
		levelnumber = 8;
		lvl_bilgilendirme_pnl.SetActive (true);
		level_spec_text0.text = "LEVEL8";
		for (int i = 0; i < 3; i++) {
			level_spec_text [i].text = LevelBilgilendirmeTxtArray [i + (levelnumber - 1) * 3];
		}
		lvl_bilgilendirme_pnl.SetActive (true);
		SignInOtomatik.signOtomatik.showLeaderBoardLevel (8);
		liderboardTextAyarlama (levelnumber);
	}

	public void level9_bttn ()
	{
		levelnumber = 9;
		lvl_bilgilendirme_pnl.SetActive (true);
		level_spec_text0.text = "LEVEL9";
		for (int i = 0; i < 3; i++) {
			level_spec_text [i].text = LevelBilgilendirmeTxtArray [i + (levelnumber - 1) * 3];
		}
		lvl_bilgilendirme_pnl.SetActive (true);
		SignInOtomatik.signOtomatik.showLeaderBoardLevel (9);
		liderboardTextAyarlama (levelnumber);
	}

	/// <summary>
	/// Level 10 reads description entries 27 to 29 and leaderboard entries 90 to 99.
	/// </summary>
	public void level10_bttn ()
	{
		levelnumber = 10;
		lvl_bilgilendirme_pnl.SetActive (true);
		level_spec_text0.text = "LEVEL10";
		for (int i = 0; i < 3; i++) {
			level_spec_text [i].text = LevelBilgilendirmeTxtArray [i + (levelnumber - 1) * 3];
		}
		lvl_bilgilendirme_pnl.SetActive (true);
		SignInOtomatik.signOtomatik.showLeaderBoardLevel (10);
		liderboardTextAyarlama (levelnumber);
	}

	public void level11_bttn ()
	{
		levelnumber = 11;
		lvl_bilgilendirme_pnl.SetActive (true);
		level_spec_text0.text = "LEVEL11";
		for (int i = 0; i < 3; i++) {
			level_spec_text [i].text = LevelBilgilendirmeTxtArray [i + (levelnumber - 1) * 3];
		}
		lvl_bilgilendirme_pnl.SetActive (true);
		SignInOtomatik.signOtomatik.showLeaderBoardLevel (11);
		liderboardTextAyarlama (levelnumber);
	}

	public void level12_bttn ()
	{
		levelnumber = 12;
		lvl_bilgilendirme_pnl.SetActive (true);
		level_spec_text0.text = "LEVEL12";
		for (int i = 0; i < 3; i++) {
			level_spec_text [i].text = LevelBilgilendirmeTxtArray [i + (levelnumber - 1) * 3];
		}
		lvl_bilgilendirme_pnl.SetActive (true);
		SignInOtomatik.signOtomatik.showLeaderBoardLevel (12);
		liderboardTextAyarlama (levelnumber);
	}

	public void level13_bttn ()
	{
		levelnumber = 13;
		lvl_bilgilendirme_pnl.SetActive (true);
		level_spec_text0.text = "LEVEL13";
		for (int i = 0; i < 3; i++) {
			level_spec_text [i].text = LevelBilgilendirmeTxtArray [i + (levelnumber - 1) * 3];
		}
		lvl_bilgilendirme_pnl.SetActive (true);
		SignInOtomatik.signOtomatik.showLeaderBoardLevel (13);
		liderboardTextAyarlama (levelnumber);
	}


	public void level14_bttn ()
	{
		levelnumber = 14;
		lvl_bilgilendirme_pnl.SetActive (true);
		level_spec_text0.text = "LEVEL14";
		for (int i = 0; i < 3; i++) {
			level_spec_text [i].text = LevelBilgilendirmeTxtArray [i + (levelnumber - 1) * 3];
		}
		lvl_bilgilendirme_pnl.SetActive (true);
		SignInOtomatik.signOtomatik.showLeaderBoardLevel (14);
		liderboardTextAyarlama (levelnumber);
	}

	public void level15_bttn ()
	{
		levelnumber = 15;
		lvl_bilgilendirme_pnl.SetActive (true);
		level_spec_text0.text = "LEVEL15";
		for (int i = 0; i < 3; i++) {
			level_spec_text [i].text = LevelBilgilendirmeTxtArray [i + (levelnumber - 1) * 3];
		}
		lvl_bilgilendirme_pnl.SetActive (true);
		SignInOtomatik.signOtomatik.showLeaderBoardLevel (15);
		liderboardTextAyarlama (levelnumber);
	}

	public void level16_bttn ()
	{
		levelnumber = 16;
		lvl_bilgilendirme_pnl.SetActive (true);
		level_spec_text0.text = "LEVEL16";
		for (int i = 0; i < 3; i++) {
			level_spec_text [i].text = LevelBilgilendirmeTxtArray [i + (levelnumber - 1) * 3];
		}
		lvl_bilgilendirme_pnl.SetActive (true);
		SignInOtomatik.signOtomatik.showLeaderBoardLevel (16);
		liderboardTextAyarlama (levelnumber);
	}

	public void level17_bttn ()
	{
		levelnumber = 17;
		lvl_bilgilendirme_pnl.SetActive (true);
		level_spec_text0.text = "LEVEL17";
		for (int i = 0; i < 3; i++) {
			level_spec_text [i].text = LevelBilgilendirmeTxtArray [i + (levelnumber - 1) * 3];
		}
		lvl_bilgilendirme_pnl.SetActive (true);
		SignInOtomatik.signOtomatik.showLeaderBoardLevel (17);
		liderboardTextAyarlama (levelnumber);
	}

	public void level18_bttn ()
	{
		levelnumber = 18;
		lvl_bilgilendirme_pnl.SetActive (true);
		level_spec_text0.text = "LEVEL18";
		for (int i = 0; i < 3; i++) {
			level_spec_text [i].text = LevelBilgilendirmeTxtArray [i + (levelnumber - 1) * 3];
		}
		lvl_bilgilendirme_pnl.SetActive (true);
		SignInOtomatik.signOtomatik.showLeaderBoardLevel (18);
		liderboardTextAyarlama (levelnumber);
	}

	public void level19_bttn ()
	{
		levelnumber = 19;
		lvl_bilgilendirme_pnl.SetActive (true);
		level_spec_text0.text = "LEVEL19";
		for (int i = 0; i < 3; i++) {
			level_spec_text [i].text = LevelBilgilendirmeTxtArray [i + (levelnumber - 1) * 3];
		}
		lvl_bilgilendirme_pnl.SetActive (true);
		SignInOtomatik.signOtomatik.showLeaderBoardLevel (19);
		liderboardTextAyarlama (levelnumber);
	}

	/// <summary>
	/// Level 20, the last one, reads description entries 57 to 59 and leaderboard entries 190 to
	/// 199.
	/// </summary>
	public void level20_bttn ()
	{
		levelnumber = 20;
		lvl_bilgilendirme_pnl.SetActive (true);
		level_spec_text0.text = "LEVEL20";
		for (int i = 0; i < 3; i++) {
			level_spec_text [i].text = LevelBilgilendirmeTxtArray [i + (levelnumber - 1) * 3];
		}
		lvl_bilgilendirme_pnl.SetActive (true);
		SignInOtomatik.signOtomatik.showLeaderBoardLevel (20);
		liderboardTextAyarlama (levelnumber);
	}

	/// <summary>
	/// Fills ten leaderboard rows. When SignInOtomatik has a positive count for the level at index
	/// levelnumarasi - 1, rows come from its flat name and time arrays, ten entries per level, with
	/// the offset taken from the levelnumber field; e.g. level 3 reads entries 20 to 29.
	/// </summary>
	public void liderboardTextAyarlama (int levelnumarasi)
	{
		if (SignInOtomatik.signOtomatik.liderboardSayac [levelnumarasi - 1] > 0) {
			for (int i = 0; i < 10; i++) {
				liderboardisim [i].text = SignInOtomatik.signOtomatik.leaderBoardTxt [(levelnumber - 1) * 10 + i];
				liderboardderece [i].text = SignInOtomatik.signOtomatik.leaderBoardSureTxt [(levelnumber - 1) * 10 + i];
			}
		} else {
			// Without data, every row shows its rank followed by defaultBirinciIsim, with the same
			// defaultBirinciDerece as its time.
			for (int i = 0; i < 10; i++) {
				liderboardisim [i].text = (i + 1).ToString () + defaultBirinciIsim;
				liderboardderece [i].text = defaultBirinciDerece;
			}
		}
	}
}
