/*
 * Sets the text of the menu labels. On start it seeds default PlayerPrefs on first run, including
 * a language code "dil" chosen from the system language. It then reads the code into diller and,
 * for values 1 to 10, loads the container from "items" and copies the fields of the entry with the
 * matching name into the Text labels. languageSelection adds one to the code, wraps past 10 back
 * to 2, saves it and applies the same mapping. Codes 1 and 2 both map to the entry named "TR".
 * Codes outside 1–10 leave the labels unchanged.
 */
using UnityEngine;
using UnityEngine.UI;


public class ItemLoader : MonoBehaviour
{
    /// <summary>
    /// Its Text component shows the current language name; without a Text component, each branch
    /// throws when it sets the label.
    /// </summary>
    public GameObject languageText;
    /// <summary>
    /// Passed unchanged to ItemContainer.Load in every branch of Start and languageSelection.
    /// </summary>
    public const string path = "items";
    /// <summary>
    /// Current language code, kept in step with the "dil" preference: Start reads it from there and
    /// languageSelection adds one to it before saving.
    /// </summary>
    public int diller = 0;
    /// <summary>
    /// Each label gets the entry field of the same name; level_acma and race are filled the same
    /// way.
    /// </summary>
    public Text singleRace;
    public Text multiplayer;
    public Text garage;
    public Text shop;
    public Text options;
    public Text level_acma;
    public Text race;

    /// <summary>
    /// The three terrain-quality labels take the entry fields lowterrainquality,
    /// mediumterrainquality and highterrainquality.
    /// </summary>
    public Text lowterrainquality;
    public Text mediumterrainquality;
    public Text highterrainquality;

    /// <summary>
    /// The sound and music toggles share one pair of strings per entry, bttnOn and bttnOFF, so both
    /// pairs always show identical text.
    /// </summary>
    public Text soundOn;
    public Text soundOff;

    public Text musicOn;
    public Text musicOff;

    /// <summary>
    /// Control-mode labels take the entry's button and tilt fields.
    /// </summary>
    public Text button;
    public Text tilt;


    /// <summary>
    /// Awake runs before any Start, so the 60 fps target is set before the menus fill in.
    /// </summary>
    void Awake()
    {
        Application.targetFrameRate = 60;
    }

    void Start()
    {
        // GetFloat returns 0 when the key is missing, so both an absent and a zero sensitivity
        // become 0.35.
        if (PlayerPrefs.GetFloat("sens") == 0)
        {
            PlayerPrefs.SetFloat("sens", 0.35f);
        }


        // GetInt returns 0 for a missing key. The flag is set to 1 first, so this block runs only
        // while "ilkBas" is unset or zero.
        if (PlayerPrefs.GetInt("ilkBas") == 0)
        {
            PlayerPrefs.SetInt("ilkBas", 1);

            // First-run defaults: quality 0, control 0, camera index 1, sensitivity 0.35 and
            // player name "Player".
            PlayerPrefs.SetInt("quality", 0);
            PlayerPrefs.SetInt("kontrol", 0);
            PlayerPrefs.SetInt("cameraIndex", 1);
            PlayerPrefs.SetFloat("sens", 0.35f);
            PlayerPrefs.SetString("playerName", "Player");

            // Maps the system language to a code: Turkish 2, English 3, French 4, German 5, Arabic
            // 6, Spanish 7, Chinese 8, Portuguese 9 and Russian 10.
            if (Application.systemLanguage == SystemLanguage.Turkish)
            {
                PlayerPrefs.SetInt("dil", 2);
            }
            else if (Application.systemLanguage == SystemLanguage.English)
            {
                PlayerPrefs.SetInt("dil", 3);
            }
            else if (Application.systemLanguage == SystemLanguage.French)
            {
                PlayerPrefs.SetInt("dil", 4);
            }
            else if (Application.systemLanguage == SystemLanguage.German)
            {
                PlayerPrefs.SetInt("dil", 5);
            }
            else if (Application.systemLanguage == SystemLanguage.Arabic)
            {
                PlayerPrefs.SetInt("dil", 6);
            }
            else if (Application.systemLanguage == SystemLanguage.Spanish)
            {
                PlayerPrefs.SetInt("dil", 7);
            }
            else if (Application.systemLanguage == SystemLanguage.Chinese)
            {
                PlayerPrefs.SetInt("dil", 8);
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                PlayerPrefs.SetInt("dil", 9);
            }
            else if (Application.systemLanguage == SystemLanguage.Russian)
            {
                PlayerPrefs.SetInt("dil", 10);
            }
            else
            {
                // Any other system language gets 3, the same code as English.
                PlayerPrefs.SetInt("dil", 3);
            }
        }

        // Read on every start, so a code saved by an earlier languageSelection call overrides the
        // first-run choice.
        diller = PlayerPrefs.GetInt("dil");

        // Code 1 applies the "TR" entry just as code 2 does. languageSelection wraps from 10 to 2,
        // so cycling skips 1.
        if (diller == 1)
        {
            // The container is loaded again in every branch. The loop has no break, so if several
            // entries share a name, the last one's strings stay on the labels.
            ItemContainer container = ItemContainer.Load(path);

            foreach (Item item in container.items)
            {
                // Exact, case-sensitive match. If no entry has this name, the labels keep their
                // previous text and "dil" is not written here.
                if (item.name == "TR")
                {
                    // Writes back the value just read, so the stored code stays the same.
                    PlayerPrefs.SetInt("dil", diller);
                    // Fixed text here instead of item.name, so the label shows "Türkçe" while the
                    // entry itself is named "TR".
                    languageText.GetComponent<Text>().text = "Türkçe";

                    // These assignments copy every localized field, so a field left empty in the
                    // entry also empties its label.
                    singleRace.text = item.singleRace;
                    multiplayer.text = item.multiplayer;
                    garage.text = item.garage;
                    shop.text = item.shop;
                    options.text = item.options;
                    level_acma.text = item.level_acma;
                    race.text = item.race;

                    lowterrainquality.text = item.lowterrainquality;
                    mediumterrainquality.text = item.mediumterrainquality;
                    highterrainquality.text = item.highterrainquality;

                    // Both sound buttons and, below, both music buttons take the same bttnOn and
                    // bttnOFF strings.
                    soundOn.text = item.bttnOn;
                    soundOff.text = item.bttnOFF;

                    musicOn.text = item.bttnOn;
                    musicOff.text = item.bttnOFF;

                    // button and tilt are the last fields copied. Any label not listed in this
                    // block keeps its scene text.
                    button.text = item.button;
                    tilt.text = item.tilt;
                }
            }
        }
        // Code 2, the first-run value for a Turkish system language, uses the same "TR" entry and
        // fixed "Türkçe" label as code 1.
        if (diller == 2)
        {
            // A separate load for this branch. Only one of the if blocks matches a given diller,
            // so Start loads the container at most once.
            ItemContainer container = ItemContainer.Load(path);

            foreach (Item item in container.items)
            {
                // Matches the entry named "TR", as in the code-1 branch.
                if (item.name == "TR")
                {
                    // Stores 2 again; the value was already read from "dil".
                    PlayerPrefs.SetInt("dil", diller);
                    languageText.GetComponent<Text>().text = "Türkçe";

                    singleRace.text = item.singleRace;
                    multiplayer.text = item.multiplayer;
                    garage.text = item.garage;
                    shop.text = item.shop;
                    options.text = item.options;
                    level_acma.text = item.level_acma;
                    race.text = item.race;

                    lowterrainquality.text = item.lowterrainquality;
                    mediumterrainquality.text = item.mediumterrainquality;
                    highterrainquality.text = item.highterrainquality;

                    soundOn.text = item.bttnOn;
                    soundOff.text = item.bttnOFF;

                    musicOn.text = item.bttnOn;
                    musicOff.text = item.bttnOFF;

                    button.text = item.button;
                    tilt.text = item.tilt;
                }
            }
        }

        // Code 3 is used for an English system language and for any unlisted system language.
        if (diller == 3)
        {
            // Loads the container for the English branch.
            ItemContainer container = ItemContainer.Load(path);

            foreach (Item item in container.items)
            {
                // For this and every later code, the language label shows item.name itself, so the
                // entry's name doubles as its display text.
                if (item.name == "English")
                {
                    PlayerPrefs.SetInt("dil", diller);
                    // For example, with code 3 the label reads "English", the entry name matched
                    // above.
                    languageText.GetComponent<Text>().text = item.name;

                    singleRace.text = item.singleRace;
                    multiplayer.text = item.multiplayer;
                    garage.text = item.garage;
                    shop.text = item.shop;
                    options.text = item.options;
                    level_acma.text = item.level_acma;
                    race.text = item.race;

                    lowterrainquality.text = item.lowterrainquality;
                    mediumterrainquality.text = item.mediumterrainquality;
                    highterrainquality.text = item.highterrainquality;

                    soundOn.text = item.bttnOn;
                    soundOff.text = item.bttnOFF;

                    musicOn.text = item.bttnOn;
                    musicOff.text = item.bttnOFF;

                    button.text = item.button;
                    tilt.text = item.tilt;

                }
            }
        }

        // Code 4, set on first run for a French system language.
        if (diller == 4)
        {
            ItemContainer container = ItemContainer.Load(path);

            foreach (Item item in container.items)
            {
                // Requires an entry named exactly "French"; without one, Start leaves all labels
                // as authored.
                if (item.name == "French")
                {
                    PlayerPrefs.SetInt("dil", diller);
                    // Shows "French", the matched entry's name.
                    languageText.GetComponent<Text>().text = item.name;

                    singleRace.text = item.singleRace;
                    multiplayer.text = item.multiplayer;
                    garage.text = item.garage;
                    shop.text = item.shop;
                    options.text = item.options;
                    level_acma.text = item.level_acma;
                    race.text = item.race;

                    lowterrainquality.text = item.lowterrainquality;
                    mediumterrainquality.text = item.mediumterrainquality;
                    highterrainquality.text = item.highterrainquality;

                    soundOn.text = item.bttnOn;
                    soundOff.text = item.bttnOFF;

                    musicOn.text = item.bttnOn;
                    musicOff.text = item.bttnOFF;

                    button.text = item.button;
                    tilt.text = item.tilt;

                }
            }
        }

        // Code 5, set on first run for a German system language.
        if (diller == 5)
        {
            ItemContainer container = ItemContainer.Load(path);

            foreach (Item item in container.items)
            {
                // Requires an entry named exactly "German".
                if (item.name == "German")
                {
                    PlayerPrefs.SetInt("dil", diller);
                    languageText.GetComponent<Text>().text = item.name;

                    singleRace.text = item.singleRace;
                    multiplayer.text = item.multiplayer;
                    garage.text = item.garage;
                    shop.text = item.shop;
                    options.text = item.options;
                    level_acma.text = item.level_acma;
                    race.text = item.race;

                    lowterrainquality.text = item.lowterrainquality;
                    mediumterrainquality.text = item.mediumterrainquality;
                    highterrainquality.text = item.highterrainquality;

                    soundOn.text = item.bttnOn;
                    soundOff.text = item.bttnOFF;

                    musicOn.text = item.bttnOn;
                    musicOff.text = item.bttnOFF;

                    button.text = item.button;
                    tilt.text = item.tilt;

                }
            }
        }

        // Code 6, set on first run for an Arabic system language.
        if (diller == 6)
        {
            ItemContainer container = ItemContainer.Load(path);

            foreach (Item item in container.items)
            {
                // Requires an entry named exactly "Arabic". Its strings are assigned as stored,
                // and the same Text components are used for every language.
                if (item.name == "Arabic")
                {
                    PlayerPrefs.SetInt("dil", diller);
                    languageText.GetComponent<Text>().text = item.name;

                    singleRace.text = item.singleRace;
                    multiplayer.text = item.multiplayer;
                    garage.text = item.garage;
                    shop.text = item.shop;
                    options.text = item.options;
                    level_acma.text = item.level_acma;
                    race.text = item.race;

                    lowterrainquality.text = item.lowterrainquality;
                    mediumterrainquality.text = item.mediumterrainquality;
                    highterrainquality.text = item.highterrainquality;

                    soundOn.text = item.bttnOn;
                    soundOff.text = item.bttnOFF;

                    musicOn.text = item.bttnOn;
                    musicOff.text = item.bttnOFF;

                    button.text = item.button;
                    tilt.text = item.tilt;

                }
            }
        }

        // Code 7, set on first run for a Spanish system language.
        if (diller == 7)
        {
            ItemContainer container = ItemContainer.Load(path);

            foreach (Item item in container.items)
            {
                // Requires an entry named exactly "Spanish".
                if (item.name == "Spanish")
                {
                    PlayerPrefs.SetInt("dil", diller);
                    languageText.GetComponent<Text>().text = item.name;

                    singleRace.text = item.singleRace;
                    multiplayer.text = item.multiplayer;
                    garage.text = item.garage;
                    shop.text = item.shop;
                    options.text = item.options;
                    level_acma.text = item.level_acma;
                    race.text = item.race;

                    lowterrainquality.text = item.lowterrainquality;
                    mediumterrainquality.text = item.mediumterrainquality;
                    highterrainquality.text = item.highterrainquality;

                    soundOn.text = item.bttnOn;
                    soundOff.text = item.bttnOFF;

                    musicOn.text = item.bttnOn;
                    musicOff.text = item.bttnOFF;

                    button.text = item.button;
                    tilt.text = item.tilt;

                }
            }
        }

        // Code 8, set on first run for a Chinese system language.
        if (diller == 8)
        {
            ItemContainer container = ItemContainer.Load(path);

            foreach (Item item in container.items)
            {
                // Requires an entry named exactly "Chinese". The label font must include the
                // glyphs for whatever the entry holds.
                if (item.name == "Chinese")
                {
                    PlayerPrefs.SetInt("dil", diller);
                    languageText.GetComponent<Text>().text = item.name;

                    singleRace.text = item.singleRace;
                    multiplayer.text = item.multiplayer;
                    garage.text = item.garage;
                    shop.text = item.shop;
                    options.text = item.options;
                    level_acma.text = item.level_acma;
                    race.text = item.race;

                    lowterrainquality.text = item.lowterrainquality;
                    mediumterrainquality.text = item.mediumterrainquality;
                    highterrainquality.text = item.highterrainquality;

                    soundOn.text = item.bttnOn;
                    soundOff.text = item.bttnOFF;

                    musicOn.text = item.bttnOn;
                    musicOff.text = item.bttnOFF;

                    button.text = item.button;
                    tilt.text = item.tilt;

                }
            }
        }

        // Code 9, set on first run for a Portuguese system language.
        if (diller == 9)
        {
            ItemContainer container = ItemContainer.Load(path);

            foreach (Item item in container.items)
            {
                // The match string is "Porteguese" as written, so the entry in "items" must use
                // this exact spelling for code 9 to change any label.
                if (item.name == "Porteguese")
                {
                    PlayerPrefs.SetInt("dil", diller);
                    // Shows the entry's name, the same "Porteguese" string that matched.
                    languageText.GetComponent<Text>().text = item.name;

                    singleRace.text = item.singleRace;
                    multiplayer.text = item.multiplayer;
                    garage.text = item.garage;
                    shop.text = item.shop;
                    options.text = item.options;
                    level_acma.text = item.level_acma;
                    race.text = item.race;

                    lowterrainquality.text = item.lowterrainquality;
                    mediumterrainquality.text = item.mediumterrainquality;
                    highterrainquality.text = item.highterrainquality;

                    soundOn.text = item.bttnOn;
                    soundOff.text = item.bttnOFF;

                    musicOn.text = item.bttnOn;
                    musicOff.text = item.bttnOFF;

                    button.text = item.button;
                    tilt.text = item.tilt;

                }
            }
        }

        // Code 10, the highest code, set on first run for a Russian system language.
        // languageSelection wraps past it.
        if (diller == 10)
        {
            ItemContainer container = ItemContainer.Load(path);

            foreach (Item item in container.items)
            {
                // Requires an entry named exactly "Russian".
                if (item.name == "Russian")
                {
                    PlayerPrefs.SetInt("dil", diller);
                    languageText.GetComponent<Text>().text = item.name;

                    singleRace.text = item.singleRace;
                    multiplayer.text = item.multiplayer;
                    garage.text = item.garage;
                    shop.text = item.shop;
                    options.text = item.options;
                    level_acma.text = item.level_acma;
                    race.text = item.race;

                    lowterrainquality.text = item.lowterrainquality;
                    mediumterrainquality.text = item.mediumterrainquality;
                    highterrainquality.text = item.highterrainquality;

                    soundOn.text = item.bttnOn;
                    soundOff.text = item.bttnOFF;

                    musicOn.text = item.bttnOn;
                    musicOff.text = item.bttnOFF;

                    button.text = item.button;
                    tilt.text = item.tilt;

                }
            }
        }

    }

    /// <summary>
    /// Takes no arguments: each call moves to the next language code and fills the labels from its
    /// entry with the same per-code mapping as Start.
    /// </summary>
    public void languageSelection()
    {
        // Works from the in-memory diller, not from "dil". For example, 3 becomes 4 (French), and
        // 10 becomes 11 and then wraps to 2.
        diller++;
        // The wrap goes to 2, not 1. After the first wrap the cycle is 2 through 10, nine
        // languages.
        if (diller > 10)
        {
            diller = 2;
        }
        // Saved before any entry lookup, so the new code is stored even when no entry matches and
        // the labels stay unchanged.
        PlayerPrefs.SetInt("dil", diller);

        // Reached only when diller was 0 before the increment, for example if Start did not load a
        // stored code. It uses the "TR" entry like code 2.
        if (diller == 1)
        {
            // Each call loads the container again; nothing from Start is cached.
            ItemContainer container = ItemContainer.Load(path);

            foreach (Item item in container.items)
            {
                // Same exact-name match as in Start; the last matching entry wins.
                if (item.name == "TR")
                {
                    // Redundant with the save above, since diller has not changed.
                    PlayerPrefs.SetInt("dil", diller);
                    languageText.GetComponent<Text>().text = "Türkçe";

                    singleRace.text = item.singleRace;
                    multiplayer.text = item.multiplayer;
                    garage.text = item.garage;
                    shop.text = item.shop;
                    options.text = item.options;
                    level_acma.text = item.level_acma;
                    race.text = item.race;

                    lowterrainquality.text = item.lowterrainquality;
                    mediumterrainquality.text = item.mediumterrainquality;
                    highterrainquality.text = item.highterrainquality;

                    soundOn.text = item.bttnOn;
                    soundOff.text = item.bttnOFF;

                    musicOn.text = item.bttnOn;
                    musicOff.text = item.bttnOFF;

                    button.text = item.button;
                    tilt.text = item.tilt;
                }
            }
        }
        // Reached from 1, or by wrapping from 10. It shows the "TR" entry with the fixed "Türkçe"
        // label.
        if (diller == 2)
        {
            ItemContainer container = ItemContainer.Load(path);

            foreach (Item item in container.items)
            {
                // Matches "TR", as in Start's code-2 branch.
                if (item.name == "TR")
                {
                    PlayerPrefs.SetInt("dil", diller);
                    // Fixed label text, as in Start, not the entry name.
                    languageText.GetComponent<Text>().text = "Türkçe";

                    singleRace.text = item.singleRace;
                    multiplayer.text = item.multiplayer;
                    garage.text = item.garage;
                    shop.text = item.shop;
                    options.text = item.options;
                    level_acma.text = item.level_acma;
                    race.text = item.race;

                    lowterrainquality.text = item.lowterrainquality;
                    mediumterrainquality.text = item.mediumterrainquality;
                    highterrainquality.text = item.highterrainquality;

                    soundOn.text = item.bttnOn;
                    soundOff.text = item.bttnOFF;

                    musicOn.text = item.bttnOn;
                    musicOff.text = item.bttnOFF;

                    button.text = item.button;
                    tilt.text = item.tilt;
                }
            }
        }

        // Reached from 2; it switches the labels to the "English" entry.
        if (diller == 3)
        {
            ItemContainer container = ItemContainer.Load(path);

            foreach (Item item in container.items)
            {
                // Requires an entry named exactly "English".
                if (item.name == "English")
                {
                    PlayerPrefs.SetInt("dil", diller);
                    // From here on, the language label shows the matched entry's name.
                    languageText.GetComponent<Text>().text = item.name;

                    singleRace.text = item.singleRace;
                    multiplayer.text = item.multiplayer;
                    garage.text = item.garage;
                    shop.text = item.shop;
                    options.text = item.options;
                    level_acma.text = item.level_acma;
                    race.text = item.race;

                    lowterrainquality.text = item.lowterrainquality;
                    mediumterrainquality.text = item.mediumterrainquality;
                    highterrainquality.text = item.highterrainquality;

                    soundOn.text = item.bttnOn;
                    soundOff.text = item.bttnOFF;

                    musicOn.text = item.bttnOn;
                    musicOff.text = item.bttnOFF;

                    button.text = item.button;
                    tilt.text = item.tilt;

                }
            }
        }

        // Reached from 3; it switches to the "French" entry.
        if (diller == 4)
        {
            ItemContainer container = ItemContainer.Load(path);

            foreach (Item item in container.items)
            {
                // Requires an entry named exactly "French".
                if (item.name == "French")
                {
                    PlayerPrefs.SetInt("dil", diller);
                    languageText.GetComponent<Text>().text = item.name;

                    singleRace.text = item.singleRace;
                    multiplayer.text = item.multiplayer;
                    garage.text = item.garage;
                    shop.text = item.shop;
                    options.text = item.options;
                    level_acma.text = item.level_acma;
                    race.text = item.race;

                    lowterrainquality.text = item.lowterrainquality;
                    mediumterrainquality.text = item.mediumterrainquality;
                    highterrainquality.text = item.highterrainquality;

                    soundOn.text = item.bttnOn;
                    soundOff.text = item.bttnOFF;

                    musicOn.text = item.bttnOn;
                    musicOff.text = item.bttnOFF;

                    button.text = item.button;
                    tilt.text = item.tilt;

                }
            }
        }

        // Reached from 4; it switches to the "German" entry.
        if (diller == 5)
        {
            ItemContainer container = ItemContainer.Load(path);

            foreach (Item item in container.items)
            {
                // Requires an entry named exactly "German".
                if (item.name == "German")
                {
                    PlayerPrefs.SetInt("dil", diller);
                    languageText.GetComponent<Text>().text = item.name;

                    singleRace.text = item.singleRace;
                    multiplayer.text = item.multiplayer;
                    garage.text = item.garage;
                    shop.text = item.shop;
                    options.text = item.options;
                    level_acma.text = item.level_acma;
                    race.text = item.race;

                    lowterrainquality.text = item.lowterrainquality;
                    mediumterrainquality.text = item.mediumterrainquality;
                    highterrainquality.text = item.highterrainquality;

                    soundOn.text = item.bttnOn;
                    soundOff.text = item.bttnOFF;

                    musicOn.text = item.bttnOn;
                    musicOff.text = item.bttnOFF;

                    button.text = item.button;
                    tilt.text = item.tilt;

                }
            }
        }

        // Reached from 5; it switches to the "Arabic" entry.
        if (diller == 6)
        {
            ItemContainer container = ItemContainer.Load(path);

            foreach (Item item in container.items)
            {
                // Requires an entry named exactly "Arabic".
                if (item.name == "Arabic")
                {
                    PlayerPrefs.SetInt("dil", diller);
                    languageText.GetComponent<Text>().text = item.name;

                    singleRace.text = item.singleRace;
                    multiplayer.text = item.multiplayer;
                    garage.text = item.garage;
                    shop.text = item.shop;
                    options.text = item.options;
                    level_acma.text = item.level_acma;
                    race.text = item.race;

                    lowterrainquality.text = item.lowterrainquality;
                    mediumterrainquality.text = item.mediumterrainquality;
                    highterrainquality.text = item.highterrainquality;

                    soundOn.text = item.bttnOn;
                    soundOff.text = item.bttnOFF;

                    musicOn.text = item.bttnOn;
                    musicOff.text = item.bttnOFF;

                    button.text = item.button;
                    tilt.text = item.tilt;

                }
            }
        }

        // Reached from 6; it switches to the "Spanish" entry.
        if (diller == 7)
        {
            ItemContainer container = ItemContainer.Load(path);

            foreach (Item item in container.items)
            {
                // Requires an entry named exactly "Spanish".
                if (item.name == "Spanish")
                {
                    PlayerPrefs.SetInt("dil", diller);
                    languageText.GetComponent<Text>().text = item.name;

                    singleRace.text = item.singleRace;
                    multiplayer.text = item.multiplayer;
                    garage.text = item.garage;
                    shop.text = item.shop;
                    options.text = item.options;
                    level_acma.text = item.level_acma;
                    race.text = item.race;

                    lowterrainquality.text = item.lowterrainquality;
                    mediumterrainquality.text = item.mediumterrainquality;
                    highterrainquality.text = item.highterrainquality;

                    soundOn.text = item.bttnOn;
                    soundOff.text = item.bttnOFF;

                    musicOn.text = item.bttnOn;
                    musicOff.text = item.bttnOFF;

                    button.text = item.button;
                    tilt.text = item.tilt;

                }
            }
        }

        // Reached from 7; it switches to the "Chinese" entry.
        if (diller == 8)
        {
            ItemContainer container = ItemContainer.Load(path);

            foreach (Item item in container.items)
            {
                // Requires an entry named exactly "Chinese".
                if (item.name == "Chinese")
                {
                    PlayerPrefs.SetInt("dil", diller);
                    languageText.GetComponent<Text>().text = item.name;

                    singleRace.text = item.singleRace;
                    multiplayer.text = item.multiplayer;
                    garage.text = item.garage;
                    shop.text = item.shop;
                    options.text = item.options;
                    level_acma.text = item.level_acma;
                    race.text = item.race;

                    lowterrainquality.text = item.lowterrainquality;
                    mediumterrainquality.text = item.mediumterrainquality;
                    highterrainquality.text = item.highterrainquality;

                    soundOn.text = item.bttnOn;
                    soundOff.text = item.bttnOFF;

                    musicOn.text = item.bttnOn;
                    musicOff.text = item.bttnOFF;

                    button.text = item.button;
                    tilt.text = item.tilt;

                }
            }
        }

        // Reached from 8; it looks up the entry spelled "Porteguese".
        if (diller == 9)
        {
            ItemContainer container = ItemContainer.Load(path);

            foreach (Item item in container.items)
            {
                // The same exact string as Start's code-9 branch, so both paths need one entry
                // name.
                if (item.name == "Porteguese")
                {
                    PlayerPrefs.SetInt("dil", diller);
                    languageText.GetComponent<Text>().text = item.name;

                    singleRace.text = item.singleRace;
                    multiplayer.text = item.multiplayer;
                    garage.text = item.garage;
                    shop.text = item.shop;
                    options.text = item.options;
                    level_acma.text = item.level_acma;
                    race.text = item.race;

                    lowterrainquality.text = item.lowterrainquality;
                    mediumterrainquality.text = item.mediumterrainquality;
                    highterrainquality.text = item.highterrainquality;

                    soundOn.text = item.bttnOn;
                    soundOff.text = item.bttnOFF;

                    musicOn.text = item.bttnOn;
                    musicOff.text = item.bttnOFF;

                    button.text = item.button;
                    tilt.text = item.tilt;

                }
            }
        }

        // Reached from 9. The next call goes 10 → 11, which wraps to 2.
        if (diller == 10)
        {
            ItemContainer container = ItemContainer.Load(path);

            foreach (Item item in container.items)
            {
                // Requires an entry named exactly "Russian".
                if (item.name == "Russian")
                {
                    PlayerPrefs.SetInt("dil", diller);
                    languageText.GetComponent<Text>().text = item.name;

                    singleRace.text = item.singleRace;
                    multiplayer.text = item.multiplayer;
                    garage.text = item.garage;
                    shop.text = item.shop;
                    options.text = item.options;
                    level_acma.text = item.level_acma;
                    race.text = item.race;

                    lowterrainquality.text = item.lowterrainquality;
                    mediumterrainquality.text = item.mediumterrainquality;
                    highterrainquality.text = item.highterrainquality;

                    soundOn.text = item.bttnOn;
                    soundOff.text = item.bttnOFF;

                    musicOn.text = item.bttnOn;
                    musicOff.text = item.bttnOFF;

                    button.text = item.button;
                    tilt.text = item.tilt;

                }
            }
        }

    }
}
