/*
 * level1Button opens the level info panel and fills its three texts with fixed level 1 details.
 */
using UnityEngine;
using UnityEngine.UI;

public class level1_yonetim : MonoBehaviour
{
   
    public UIManager uimanager;
   
    public GameObject lvl_bilgilendirme_pnl;

    public Text level_spec_text1;
    public Text level_spec_text2;
    public Text level_spec_text3;

  
    public void level1Button()
    {
        lvl_bilgilendirme_pnl.SetActive(true);

        level_spec_text1.text = "Time Play";
        level_spec_text2.text = "Difficulty: Medium";
        level_spec_text3.text = "Career Points : 10000 or 2000 coin";
    }
}
