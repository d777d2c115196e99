/*
 * Loads the scene whose name or path a UI button event passes in.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class buttonClick : MonoBehaviour {
    public void onButtonClick(string level)
    {
        SceneManager.LoadScene(level);
    }
}
