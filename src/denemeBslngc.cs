/*
 * Runs the pre-race countdown. Once a second the wait coroutine lowers a, plays a clip, writes the
 * number and resets the text's position, scale and alpha. While a is above 0, each LateUpdate
 * starts kay, which drifts, grows and fades the text in between. At -1, Basladi turns true, which
 * denemeZaman uses to start timing.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
public class denemeBslngc : MonoBehaviour {
     

    public bool Basla = true;
    public int a=5;
    private AudioSource aSource;
    public GameObject gerisay;
    public       AudioClip uc, iki, bir, go;
    public Text te;
    public bool Basladi;

    RectTransform rect;

    Vector3 startLoc;
    Vector3 endLoc;
    float velocity;
    Color text;

    // Use this for initialization
    void Start () {
        aSource = GetComponent<AudioSource>();
        if(Basla==true)
        {
            gerisay.SetActive(true);
        }
        // wait first yields a full second, so rect and startLoc are assigned below before it uses
        // them.
        StartCoroutine(wait());
        rect = gerisay.GetComponent<RectTransform>();
        startLoc = rect.anchoredPosition3D;
        endLoc = new Vector3(rect.anchoredPosition3D.x, rect.anchoredPosition3D.y * .5f, rect.anchoredPosition3D.z);
        text = te.color;
    }
	
	// Update is called once per frame
	void LateUpdate () {
       // Once a is 0 no kay runs, so "G O" stays at full size and alpha until the countdown object
       // is hidden.
       if(a>0)
        { 
            StartCoroutine(kay());
       
           
        }
        if(Time.timeScale == 0)
        {
            te.text = string.Empty;
        }
    }

   IEnumerator wait()
    {
        yield return new WaitForSeconds(1);
        // Trace from 5: 4 at 1 s with no sound, 3 at 2 s, 2, 1, then "G O" at 5 s; at 6 s a is -1
        // and the race starts.
        a--;
       
            if (a == 4)
            {
            if (Application.loadedLevel != 22)
            {
            }
            }
            else if (a == 3)
            {
                    aSource.clip = uc;
                    aSource.Play();              
            }
            else if (a == 2)
            {
                    aSource.clip = iki;
                    aSource.Play();              
            }
            else if (a == 1)
            {
                    aSource.clip = bir;
                    aSource.Play();
               
            }
            else if (a == 0)
            {
                    aSource.clip = go;
                    aSource.Play();
                
            }
            else if( a == -1)
            {
            Basladi = true;
            gerisay.SetActive(false);
            }
        

        if(a != 0)
        {
            te.text = a.ToString();
        }
        else
        {
            te.text = "G O";
        }
        
        rect.anchoredPosition3D = startLoc;
        rect.localScale = new Vector3(1, 1, 1);
        // text is a copy of the Color, so its alpha change shows only after it is assigned back to
        // te.color.
        text.a = 1;
        te.color = text;
        
     

      
        if(Basladi==false)
        {
           StartCoroutine(wait());
        }
        
    }
   
    IEnumerator kay()
    {
        var Xscale = rect.localScale.x;
        var Yscale = rect.localScale.y;
        // Each step covers 2 × deltaTime of the remaining gap, about 3% per frame at 60 fps; the
        // body runs at once inside LateUpdate, before the yield.
        rect.anchoredPosition3D = Vector3.Lerp(rect.anchoredPosition3D, endLoc, 2 * Time.deltaTime);
        Xscale = Mathf.Lerp(Xscale, 2, 2 * Time.deltaTime);
        Yscale = Mathf.Lerp(Yscale, 2, 2 * Time.deltaTime);
        rect.localScale = new Vector3(Xscale, Yscale, 1);
        text.a = Mathf.SmoothDamp(text.a, 0, ref velocity, 0.1f);
        te.color = text;
       
      
        yield return new WaitForEndOfFrame();
    
        
        
    }
}
