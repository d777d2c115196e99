/*
 * Runs the main menu as a two-state animation. The button handlers flip mainMenu and subMenu,
 * record the chosen button in pressed and narrow the camera's culling mask. Update then moves
 * eight RectTransforms each frame with SmoothDamp, either toward the open-submenu layout or back
 * to the home positions that Start caches in curPos, so Start must run first. The shield and
 * rect[7] are shown or hidden once per transition. Purchase buttons only forward to
 * purchaserv0.Instance.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UIManager : MonoBehaviour {


    public GameObject sol_ok_bttn;
    public GameObject sag_ok_bttn;

    /// <summary>
    /// Needs eight non-null entries set in the Inspector, because Start reads every one: index 0
    /// moves vertically, 1 to 6 are the menu buttons, and 7 is hidden while a submenu is open.
    /// </summary>
    public RectTransform [] rect = new RectTransform[8];
    /// <summary>
    /// SmoothDamp keeps each element's current speed in these arrays between frames, position in
    /// velocity and scale in velocity2, so each element needs its own slot.
    /// </summary>
    private Vector3 [] velocity = new Vector3[8];
    private Vector3 [] velocity2 = new Vector3[8];
    private Vector3 [] curPos = new Vector3[8];
    private float time;
    /// <summary>
    /// Stays true until a submenu is first opened, which keeps the return branch in Update from
    /// running at startup.
    /// </summary>
    private bool first = true;
    private int MenuDownTarget = 0;
    private int UpTarget = 0;
    private int LeftTarget = 0;
    private bool mainMenu = true;
    private int pressed = 0;
    public GameObject lvl_panel;
    private bool subMenu;
    /// <summary>
    /// Set while rect[7] is hidden, so each branch calls SetActive only once per transition;
    /// shieldbool does the same for shield.
    /// </summary>
    private bool noexit = false;
    public Camera MenuCam;
    public GameObject env;
    public GameObject menuAdamlar;
    public GameObject menuMotorlar;
    public GameObject shield;
    private bool shieldbool = false;
    private float subMenuspeed;
    private float mainMenuspeed;

    public void onButtonClick(string level)
    {
        SceneManager.LoadScene(level);
    }

    public void Start()
    {

        // UpTarget is the y the chosen button rises to, LeftTarget is the x the other buttons
        // slide to, and MenuDownTarget is the y rect[0] drops to, all in anchored units.
        UpTarget = 100;
        LeftTarget = -300;
        MenuDownTarget = -90;

        subMenuspeed = 0.85f;
        mainMenuspeed = 0.85f;

        for (int i = 0; i < 8; i++)
        {
            velocity[i] = Vector3.zero;
            velocity2[i] = Vector3.zero;
            // Home positions carry a (20, -5, 0) offset: a button starting at (100, 50) gets
            // curPos (120, 45), and the animations subtract 20 again so its x settles back at 100.
            curPos[i] = rect[i].anchoredPosition3D + new Vector3(20, -5, 0);
            
        }
        
    }
    void Update()
    {
        if (subMenu == true)
        {
            first = false;

            if (shieldbool == false)
            {
                shield.SetActive(true);
                shieldbool = true;
              
            }

           
                // Exit (7) skips the submenu animation because exitButton quits the application.
                if (pressed != 7)
                {
                    if (noexit == false)
                    {
                      
                        rect[7].gameObject.SetActive(false);
                        noexit = true;
                        
                    }


                    // SmoothDamp only approaches its target, so this 6-unit margin ends the move
                    // near MenuDownTarget; the other branches use 5-unit margins the same way.
                    if (rect[0].anchoredPosition3D.y > MenuDownTarget + 6)
                    {
                        rect[0].anchoredPosition3D = Vector3.SmoothDamp(rect[0].anchoredPosition3D, new Vector3(rect[0].anchoredPosition3D.x, MenuDownTarget, 0), ref velocity[0], 0.4f);
                       
                    }

               
                    for (int i = 1; i < 7; i++)
                    {
                                               
                        float singlespeed;
                        // Smoothing time grows with the index, from 0.45 s for button 1 up to 0.7
                        // s for button 6, so lower buttons lag behind and the slide-out is
                        // staggered.
                        singlespeed = 0.4f + ((float)i * 0.05f);

               
                    if(i == pressed)
                   {
                    if (rect[i].anchoredPosition3D.y < UpTarget - 5)
                        {
                            // The target x is curPos.x - 20, the button's starting x, so the
                            // chosen button moves straight up while shrinking to 0.77 scale.
                            rect[i].anchoredPosition3D = Vector3.SmoothDamp(rect[i].anchoredPosition3D, new Vector3(curPos[i].x - 20, UpTarget, 0), ref velocity[i], 0.4f);
                           
                            rect[i].localScale = Vector3.SmoothDamp(rect[i].localScale, new Vector3(0.77f, 0.77f, 1.0f), ref velocity2[i], 0.4f);
                        }
                    }
                   else
                   {
                    if (rect[i].anchoredPosition3D.x > LeftTarget + 5)
                        {
                            rect[i].anchoredPosition3D = Vector3.SmoothDamp((Vector3)rect[i].anchoredPosition, new Vector3(LeftTarget, curPos[i].y, 0), ref velocity[i], singlespeed);
                        }
                    }
                }  
                
            }

            
                          

        }

        if (mainMenu == true && first == false)
        {
            if (noexit == true)
            {
               
                rect[7].gameObject.SetActive(true);
                noexit = false;
            }


            if (rect[0].anchoredPosition3D.y < curPos[0].y - 5)
            {
                rect[0].anchoredPosition3D = Vector3.SmoothDamp(rect[0].anchoredPosition3D, curPos[0], ref velocity[0], 0.4f);
               
            }

           
            for (int i = 1; i < 7; i++)
            {
                float singlespeed;
                // Reverse stagger: 0.75 for button 1 down to 0.5 for button 6, scaled by 0.6 below
                // to between 0.45 s and 0.3 s.
                singlespeed = 0.8f - ((float)i * 0.05f);

                if (i == pressed)
                {
                    if (rect[i].anchoredPosition3D.y > curPos[i].y + 5)
                    {
                        rect[i].anchoredPosition3D = Vector3.SmoothDamp(rect[i].anchoredPosition3D, curPos[i] - (new Vector3(20, 0, 0)), ref velocity[i], 0.4f);
                        rect[i].localScale = Vector3.SmoothDamp(rect[i].localScale, new Vector3(1.0f, 1.0f, 1.0f), ref velocity2[i], 0.4f);
                    }
                }
                else
                {
                    // Aims at curPos.x but stops once x passes curPos.x - 20, then snaps exactly
                    // there: with curPos.x at 120, the button damps toward 120, stops past 100 and
                    // is set to 100.
                    if (rect[i].anchoredPosition3D.x < curPos[i].x - 20)
                    {
                        rect[i].anchoredPosition3D = Vector3.SmoothDamp((Vector3)rect[i].anchoredPosition, curPos[i], ref velocity[i], 0.6f * singlespeed);
                     
                    }
                    else
                    {
                        if (rect[i].anchoredPosition3D.x != curPos[i].x - 20)
                        {
                            rect[i].anchoredPosition3D = curPos[i] - (new Vector3(20, 0, 0));
                          
                        }
                        // The shield is hidden the first time any non-chosen button is found at
                        // home in this branch.
                        if(shieldbool == true)
                        {
                            shield.SetActive(false);
                            shieldbool = false;
                        
                        }

                    }

                }

            }
            
           
        }

    }


    public void singleRaceButton()
    {
       
        mainMenu = false;
        subMenu = true;
        pressed = 1;

        // 32 is 1 << 5, so while a submenu is open the menu camera renders only layer 5.
        MenuCam.cullingMask = 32;
        
    }

    public void multiplayerButton()
    {
        if (playerPrefsDegerleri.control.noads == 0)
        {
            // When noads is 0 this calls ShowRewardBasedVideo, and the scene load below happens
            // either way.
            admobReklam.instance.ShowRewardBasedVideo();
        }
        
        SceneManager.LoadScene("motomp");
    }

    public void freerideButton()
    {
        mainMenu = false;
        subMenu = true;
        pressed = 3;
        MenuCam.cullingMask = 32;
        MenuCam.cullingMask = MenuCam.cullingMask | 32;
        
      }

    public void garageButton()
    {
        mainMenu = false;
        subMenu = true;
        pressed = 4;

        MenuCam.cullingMask = 32;
        MenuCam.cullingMask = MenuCam.cullingMask | (1 << 22);

    }

    public void shopButton()
    {
        mainMenu = false;
        subMenu = true;
        pressed = 5;

        MenuCam.cullingMask = 32;

    }

    public void optionsButton()
    {
        mainMenu = false;
        subMenu = true;
        pressed = 6;
        MenuCam.cullingMask = 32;
        MenuCam.cullingMask = MenuCam.cullingMask| (256);

    }

    public void exitButton()
    {
        mainMenu = false;
        subMenu = true;
        pressed = 7;
        Application.Quit();
    }

    public void returnToMenuButton()
    {
        mainMenu = true;
        subMenu = false;

        mainMenu = true;
        subMenu = false;

        // -1 has every bit set, so all layers render again.
        MenuCam.cullingMask = -1;
    }

    public void Buy10000CoinBtn()
    {
        purchaserv0.Instance.Buy10000coin();
    }
    public void Buy5000CoinBtn()
    {
        purchaserv0.Instance.Buy5000coin();
    }
    public void Buy4000CoinBtn()
    {
        purchaserv0.Instance.Buy4000coin();
    }
    public void Buy2000CoinBtn()
    {
        purchaserv0.Instance.Buy2000coin();
    }
    public void Buy1000CoinBtn()
    {
        purchaserv0.Instance.Buy1000coin();
    }
    public void Buy500CoinBtn()
    {
        purchaserv0.Instance.Buy500coin();
    }
    public void Buy100CoinBtn()
    {
        purchaserv0.Instance.Buy100coin();
    }

    public void BuyNoAdsBtn()
    {
        purchaserv0.Instance.BuynoAds();
    }

    public void BuyLevelPacket()
    {
        // Screen position 1 to 4 buys packet 2 to 5; any other value buys nothing.
        switch (playerPrefsDegerleri.control.levelEkranYer)
        {
            case 1:
                purchaserv0.Instance.BuyLevelPacket2();
                break;
            case 2:
                purchaserv0.Instance.BuyLevelPacket3();
                break;
            case 3:
                purchaserv0.Instance.BuyLevelPacket4();
                break;
            case 4:
                purchaserv0.Instance.BuyLevelPacket5();
                break;
        }
    }
}
