/*
 * Shows exactly one of five level sub-panels, chosen by levelEkranYer on
 * playerPrefsDegerleri.control. Value 0 shows panel 1, 1 shows panel 2, and so on up to 4 showing
 * panel 5, and the other four are hidden each time. The value is read only when sub_pnl_mngmt
 * runs, so a change to levelEkranYer shows up only after another call.
 */
using UnityEngine;

public class singleMenu_lvl_pnl_mngmt : MonoBehaviour
{
    public singleMenu_yonetim snglMenu;

    public GameObject lvl_sub_pnl1;
    public GameObject lvl_sub_pnl2;
    public GameObject lvl_sub_pnl3;
    public GameObject lvl_sub_pnl4;
    public GameObject lvl_sub_pnl5;


    public void sub_pnl_mngmt()
    {
        // Example: levelEkranYer 2 activates lvl_sub_pnl3 and deactivates panels 1, 2, 4 and 5.
        switch (playerPrefsDegerleri.control.levelEkranYer)
        {
            case 0:
                {
                    lvl_sub_pnl1.SetActive(true);
                    lvl_sub_pnl2.SetActive(false);
                    lvl_sub_pnl3.SetActive(false);
                    lvl_sub_pnl4.SetActive(false);
                    lvl_sub_pnl5.SetActive(false);
                    break;
                }
            case 1:
                {
                    lvl_sub_pnl1.SetActive(false);
                    lvl_sub_pnl2.SetActive(true);
                    lvl_sub_pnl3.SetActive(false);
                    lvl_sub_pnl4.SetActive(false);
                    lvl_sub_pnl5.SetActive(false);
                    break;
                }
            case 2:
                {
                    lvl_sub_pnl1.SetActive(false);
                    lvl_sub_pnl2.SetActive(false);
                    lvl_sub_pnl3.SetActive(true);
                    lvl_sub_pnl4.SetActive(false);
                    lvl_sub_pnl5.SetActive(false);
                    break;
                }
            case 3:
                {
                    lvl_sub_pnl1.SetActive(false);
                    lvl_sub_pnl2.SetActive(false);
                    lvl_sub_pnl3.SetActive(false);
                    lvl_sub_pnl4.SetActive(true);
                    lvl_sub_pnl5.SetActive(false);
                    break;
                }
            case 4:
                {
                    lvl_sub_pnl1.SetActive(false);
                    lvl_sub_pnl2.SetActive(false);
                    lvl_sub_pnl3.SetActive(false);
                    lvl_sub_pnl4.SetActive(false);
                    lvl_sub_pnl5.SetActive(true);
                    break;
                }
            // Values outside 0 to 4 skip every SetActive call, so the panels keep their current
            // visibility.
            default:
                break;
        }
    }
}
