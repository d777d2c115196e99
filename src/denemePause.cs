/*
 * Handles the in-race pause panel and end-of-level buttons. Pausebutton freezes time and mutes all
 * audio. The other handlers restore volume only when the saved "sound" setting is 0, reset
 * Time.timeScale to 1, and either load a scene or set the race flags that levelBaslamaScriptv1
 * polls.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class denemePause : MonoBehaviour
{

    private AudioSource aSource;
    public GameObject pausePnl;
    public int replayRestartCount;
    private int gameRestartSayac;

    private int soundselection;
    // Use this for initialization
    void Start()
    {
        // Read once here, so a sound setting changed after this scene loads is not seen.
        soundselection = PlayerPrefs.GetInt("sound");
        gameRestartSayac = 0;
        aSource = GetComponent<AudioSource>();
       
    }

    // Update is called once per frame
    void Update()
    {
     
    }

    public void Pausebutton()
    {
        pausePnl.SetActive(true);
        Time.timeScale = 0;
     

        AudioListener.volume = 0;
    }

    public void ResumeGame()
    {
        Time.timeScale = 1;
        pausePnl.SetActive(false);
      
        if (soundselection == 0) { AudioListener.volume = 1; }
        
        

    }

    public void restartGame()
    {
        if (soundselection == 0) { AudioListener.volume = 1; }
        

        // Within replayRestartCount restarts the level scene is reloaded; beyond that only the
        // race flags are set.
        if (gameRestartSayac < replayRestartCount)
        {
            // LoadScene takes effect at the end of the frame, so the increment and the timeScale
            // and panel resets below still run.
            SceneManager.LoadScene("lvl" + PlayerPrefs.GetInt("secilenLevel"));
            gameRestartSayac++;
            
        }
        else
        {
            PlayerPrefs.SetInt("race",1);
            playerPrefsDegerleri.control.raceControl = 1;
            
            gameRestartSayac++;
            if(gameRestartSayac > replayRestartCount && gameRestartSayac == replayRestartCount)
            {
                gameRestartSayac = 0;
            }
        }
        Time.timeScale = 1;
        pausePnl.SetActive(false);
    }

    public void toMainMenu()
    {
        if (soundselection == 0) { AudioListener.volume = 1; }
        

        aSource.Stop();
        SceneManager.LoadScene("leveller_son/menu1");
        // Time.timeScale persists across scenes, so it is reset here; otherwise the menu would
        // start frozen after a pause.
        Time.timeScale = 1;

    }
    public void levelSonuReplayLevel()
    {
        aSource.Stop();

        if (soundselection == 0)
        {
            AudioListener.volume = 1;
            

        }
        PlayerPrefs.SetInt("race", 1);
        playerPrefsDegerleri.control.raceControl = 1;

        gameRestartSayac++;
    }

    public void levelToSingleRaceMenu()
    {
        aSource.Stop();
        if (soundselection == 0)
        {
            AudioListener.volume = 1;
            
        }

      
        playerPrefsDegerleri.control.levelfinishToSingleRaceMenu = true;
        SceneManager.LoadScene("leveller_son/menu1");
        Time.timeScale = 1;
    }
}
