/*
 * Runs a four-player quick-race lobby. Enabling the menu rolls a random level from 1 to 20. Each
 * player's handler turns that player's panel button green and marks the player ready, and the
 * reset handler turns all four red and clears every flag. Update checks the four flags every frame
 * and, once all are true, hands randomLevel to race_start, which loads the matching scene by name.
 * The ready flags are the state shared between the button handlers and Update, and randomLevel is
 * also read by randomLevelBilgilendirme to describe the rolled level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class mltpquickrace : MonoBehaviour
{
    /// <summary>
    /// Each panel is expected to hold a Button whose Image color shows that player's state: green
    /// when ready, red after a reset.
    /// </summary>
    public GameObject mltp_player1_pnl;
    public GameObject mltp_player2_pnl;
    public GameObject mltp_player3_pnl;
    public GameObject mltp_player4_pnl;
    /// <summary>
    /// Update overwrites this every frame with the AND of the four ready flags, so setting it from
    /// elsewhere has no lasting effect.
    /// </summary>
    public bool quickRaceBaslamaCOntrol;
    /// <summary>
    /// These flags are set only by the matching button handler and cleared only by
    /// playerRaceButtonSıfırlama.
    /// </summary>
    public bool isPlayer1Ready;
    public bool isPlayer2Ready;
    public bool isPlayer3Ready;
    public bool isPlayer4Ready;
    /// <summary>
    /// Holds the level to load; race_start maps 1 to scene "level1" and so on up to 20 and
    /// "level20".
    /// </summary>
    public int randomLevel;
    public void mltpQuickRaceMenuEnable()
    {
        gameObject.SetActive(true);
        // With int arguments Random.Range excludes the upper bound, so this gives 1 to 20, exactly
        // the cases race_start handles. Each time the menu is enabled a new level is rolled.
        randomLevel = UnityEngine.Random.Range(1,21) ;
        
    }
    public void player1RaceBttnClrChng()
    {
        // GetComponentInChildren finds the first Button on the panel or its children, and the tint
        // is that Button's Image.
        mltp_player1_pnl.GetComponentInChildren<Button>().GetComponent<Image>().color = Color.green;
        isPlayer1Ready = true;
    }
    public void player2RaceBttnClrChng()
    {
        mltp_player2_pnl.GetComponentInChildren<Button>().GetComponent<Image>().color = Color.green;
        isPlayer2Ready = true;
    }
    public void player3RaceBttnClrChng()
    {
        mltp_player3_pnl.GetComponentInChildren<Button>().GetComponent<Image>().color = Color.green;
        isPlayer3Ready= true;
    }
    public void player4RaceBttnClrChng()
    {
        mltp_player4_pnl.GetComponentInChildren<Button>().GetComponent<Image>().color = Color.green;
        isPlayer4Ready= true;
    }


    /// <summary>
    /// Clears all four players at once, so the next round needs every player to press again before
    /// Update can start it.
    /// </summary>
    public void playerRaceButtonSıfırlama()
    {
        mltp_player1_pnl.GetComponentInChildren<Button>().GetComponent<Image>().color = Color.red;
        isPlayer1Ready = false;
        mltp_player2_pnl.GetComponentInChildren<Button>().GetComponent<Image>().color = Color.red;
        isPlayer2Ready = false;
        mltp_player3_pnl.GetComponentInChildren<Button>().GetComponent<Image>().color = Color.red;
        isPlayer3Ready = false;
        mltp_player4_pnl.GetComponentInChildren<Button>().GetComponent<Image>().color = Color.red;
        isPlayer4Ready = false;

    }
    void Start()
    {

    }
    void Update()
    {
        // A single flag that is still false keeps the race from starting. For example, three ready
        // players leave this false.
        quickRaceBaslamaCOntrol = isPlayer1Ready && isPlayer2Ready && isPlayer3Ready && isPlayer4Ready;

        if(quickRaceBaslamaCOntrol)
        {
           race_start(randomLevel);
        }
    }
    /// <summary>
    /// Loads the scene named "level" followed by the number. The names must exist in the build's
    /// scene list for LoadScene to find them.
    /// </summary>
    public void race_start(int levelnumber)
    {
        
        switch (levelnumber)
        {
            case 1:
                {
                    SceneManager.LoadScene("level1");
                    break;
                }
            case 2:
                {
                    SceneManager.LoadScene("level2");
                    break;
                }
            case 3:
                {
                    SceneManager.LoadScene("level3");
                    break;
                }
            case 4:
                {
                    SceneManager.LoadScene("level4");
                    break;
                }
            case 5:
                {
                    SceneManager.LoadScene("level5");
                    break;
                }
            case 6:
                {
                    SceneManager.LoadScene("level6");
                    break;
                }
            case 7:
                {
                    SceneManager.LoadScene("level7");
                    break;
                }
            case 8:
                {
                    SceneManager.LoadScene("level8");
                    break;
                }
            case 9:
                {
                    SceneManager.LoadScene("level9");
                    break;
                }
            case 10:
                {
                    SceneManager.LoadScene("level10");
                    break;
                }
            case 11:
                {
                    SceneManager.LoadScene("level11");
                    break;
                }
            case 12:
                {
                    SceneManager.LoadScene("level12");
                    break;
                }
            case 13:
                {
                    SceneManager.LoadScene("level13");
                    break;
                }
            case 14:
                {
                    SceneManager.LoadScene("level14");
                    break;
                }
            case 15:
                {
                    SceneManager.LoadScene("level15");
                    break;
                }
            case 16:
                {
                    SceneManager.LoadScene("level16");
                    break;
                }
            case 17:
                {
                    SceneManager.LoadScene("level17");
                    break;
                }
            case 18:
                {
                    SceneManager.LoadScene("level18");
                    break;
                }
            case 19:
                {
                    SceneManager.LoadScene("level19");
                    break;
                }
            case 20:
                {
                    SceneManager.LoadScene("level20");
                    break;
                }
            // Numbers outside 1 to 20, including 0, load nothing.
            default:
                break;
        }




    }
}
