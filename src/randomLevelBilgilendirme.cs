/*
 * Fills four info Text fields describing the level the quick-race menu rolled. level1_bttn reads
 * quickRace.randomLevel at the moment it is called and writes the level name, mode, difficulty and
 * career points. It therefore reflects the latest roll only if called after
 * mltpQuickRaceMenuEnable. A value outside 1 to 20 leaves all four texts as they were.
 */
using UnityEngine;
using UnityEngine.UI;

public class randomLevelBilgilendirme : MonoBehaviour
{
    /// <summary>
    /// Name line, for example "LEVEL7" when randomLevel is 7.
    /// </summary>
    public Text level_spec_text0;
    /// <summary>
    /// Mode line: only level 1 shows "Time Play", and levels 2 to 20 all show "Multiplayer".
    /// </summary>
    public Text level_spec_text1;
    /// <summary>
    /// Difficulty line: "Medium" for level 1 and "Easy" for every other level.
    /// </summary>
    public Text level_spec_text2;
    /// <summary>
    /// Points line: 1000 for level 1, 2000 for level 2, and 3000 for levels 3 to 20.
    /// </summary>
    public Text level_spec_text3;
    /// <summary>
    /// Must be assigned, because level1_bttn reads randomLevel from it before writing any text.
    /// </summary>
    public mltpquickrace quickRace;
    /// <summary>
    /// Shows whichever level randomLevel holds, not a fixed one. For example, randomLevel 2 writes
    /// "LEVEL2", "Multiplayer", "Difficulty: Easy" and "Career Points : 2000".
    /// </summary>
    public void level1_bttn()
    {

        // These cases cover the same 1 to 20 as race_start in mltpquickrace, so the text describes
        // the scene that loads once all players are ready. Adding a level means adding a case in
        // both places.
        switch (quickRace.randomLevel)
        {
            // Level 1 is the only Time Play entry and the only Medium one.
            case 1:
                {
                    level_spec_text0.text = "LEVEL1";
                    level_spec_text1.text = "Time Play";
                    level_spec_text2.text = "Difficulty: Medium";
                    level_spec_text3.text = "Career Points : 1000";
                    break;
                }
            // Level 2 differs from the shared pattern of later levels only in its 2000 points.
            case 2:
                {
                    level_spec_text0.text = "LEVEL2";
                    level_spec_text1.text = "Multiplayer";
                    level_spec_text2.text = "Difficulty: Easy";
                    level_spec_text3.text = "Career Points : 2000";
                    break;
                }
            // Levels 3 to 20 use identical mode, difficulty and points text, and only the name
            // line changes.
            case 3:
                {
                    level_spec_text0.text = "LEVEL3";
                    level_spec_text1.text = "Multiplayer";
                    level_spec_text2.text = "Difficulty: Easy";
                    level_spec_text3.text = "Career Points : 3000";
                    break;
                }
            case 4:
                {
                    level_spec_text0.text = "LEVEL4";
                    level_spec_text1.text = "Multiplayer";
                    level_spec_text2.text = "Difficulty: Easy";
                    level_spec_text3.text = "Career Points : 3000";
                    break;
                }
            case 5:
                {
                    level_spec_text0.text = "LEVEL5";
                    level_spec_text1.text = "Multiplayer";
                    level_spec_text2.text = "Difficulty: Easy";
                    level_spec_text3.text = "Career Points : 3000";
                    break;
                }
            case 6:
                {
                    level_spec_text0.text = "LEVEL6";
                    level_spec_text1.text = "Multiplayer";
                    level_spec_text2.text = "Difficulty: Easy";
                    level_spec_text3.text = "Career Points : 3000";
                    break;
                }
            case 7:
                {
                    level_spec_text0.text = "LEVEL7";
                    level_spec_text1.text = "Multiplayer";
                    level_spec_text2.text = "Difficulty: Easy";
                    level_spec_text3.text = "Career Points : 3000";
                    break;
                }
            case 8:
                {
                    level_spec_text0.text = "LEVEL8";
                    level_spec_text1.text = "Multiplayer";
                    level_spec_text2.text = "Difficulty: Easy";
                    level_spec_text3.text = "Career Points : 3000";
                    break;
                }
            case 9:
                {
                    level_spec_text0.text = "LEVEL9";
                    level_spec_text1.text = "Multiplayer";
                    level_spec_text2.text = "Difficulty: Easy";
                    level_spec_text3.text = "Career Points : 3000";
                    break;
                }
            case 10:
                {
                    level_spec_text0.text = "LEVEL10";
                    level_spec_text1.text = "Multiplayer";
                    level_spec_text2.text = "Difficulty: Easy";
                    level_spec_text3.text = "Career Points : 3000";
                    break;
                }
            case 11:
                {
                    level_spec_text0.text = "LEVEL11";
                    level_spec_text1.text = "Multiplayer";
                    level_spec_text2.text = "Difficulty: Easy";
                    level_spec_text3.text = "Career Points : 3000";
                    break;
                }
            case 12:
                {
                    level_spec_text0.text = "LEVEL12";
                    level_spec_text1.text = "Multiplayer";
                    level_spec_text2.text = "Difficulty: Easy";
                    level_spec_text3.text = "Career Points : 3000";
                    break;
                }
            case 13:
                {
                    level_spec_text0.text = "LEVEL13";
                    level_spec_text1.text = "Multiplayer";
                    level_spec_text2.text = "Difficulty: Easy";
                    level_spec_text3.text = "Career Points : 3000";
                    break;
                }
            case 14:
                {
                    level_spec_text0.text = "LEVEL14";
                    level_spec_text1.text = "Multiplayer";
                    level_spec_text2.text = "Difficulty: Easy";
                    level_spec_text3.text = "Career Points : 3000";
                    break;
                }
            case 15:
                {
                    level_spec_text0.text = "LEVEL15";
                    level_spec_text1.text = "Multiplayer";
                    level_spec_text2.text = "Difficulty: Easy";
                    level_spec_text3.text = "Career Points : 3000";
                    break;
                }
            case 16:
                {
                    level_spec_text0.text = "LEVEL16";
                    level_spec_text1.text = "Multiplayer";
                    level_spec_text2.text = "Difficulty: Easy";
                    level_spec_text3.text = "Career Points : 3000";
                    break;
                }
            case 17:
                {
                    level_spec_text0.text = "LEVEL17";
                    level_spec_text1.text = "Multiplayer";
                    level_spec_text2.text = "Difficulty: Easy";
                    level_spec_text3.text = "Career Points : 3000";
                    break;
                }
            case 18:
                {
                    level_spec_text0.text = "LEVEL18";
                    level_spec_text1.text = "Multiplayer";
                    level_spec_text2.text = "Difficulty: Easy";
                    level_spec_text3.text = "Career Points : 3000";
                    break;
                }
            case 19:
                {
                    level_spec_text0.text = "LEVEL19";
                    level_spec_text1.text = "Multiplayer";
                    level_spec_text2.text = "Difficulty: Easy";
                    level_spec_text3.text = "Career Points : 3000";
                    break;
                }
            // This is the last reachable value, since Random.Range(1,21) in mltpquickrace never
            // yields 21.
            case 20:
                {
                    level_spec_text0.text = "LEVEL20";
                    level_spec_text1.text = "Multiplayer";
                    level_spec_text2.text = "Difficulty: Easy";
                    level_spec_text3.text = "Career Points : 3000";
                    break;
                }
            // Out-of-range values write nothing, so the fields keep their previous contents, which
            // on a first call are whatever the scene gave them.
            default:
                break;
        }


    }

}
