/*
 * Pre-race countdown. Raising Basla starts wait, which once a second lowers a, plays a clip at 3,
 * 2, 1 and 0, shows the number or "G O", and resets the label's position, scale and alpha. While a
 * is above 0, LateUpdate runs kay every frame to slide the label down, grow it and fade it between
 * ticks. At a == -1 Basladi is set and the panel hides.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class baslangic_MP : MonoBehaviour
{
    public bool Basla;
    /// <summary>
    /// Starting at 10, the label counts 9 to 4 in silence and the first clip plays at 3, seven
    /// seconds after Basla.
    /// </summary>
    public int a = 10;
    AudioSource aSource;
    public GameObject gerisay;
    public AudioClip uc;
    public AudioClip iki;
    public AudioClip bir;
    public AudioClip go;
    public Text te;
    public bool Basladi;
    RectTransform rect;
    Vector3 startLoc, endLoc;
    float velocity;
    Color text;

    void Start()
    {
        aSource = GetComponent<AudioSource>();
        rect = gerisay.GetComponent<RectTransform>();
        startLoc = rect.anchoredPosition3D;
        // The label slides toward half its starting height.
        endLoc = new Vector3(rect.anchoredPosition3D.x, 0.5f * rect.anchoredPosition3D.y, rect.anchoredPosition3D.z);
        text = te.color;
    }

    void LateUpdate()
    {
        if (Basla && !Basladi)
        {
            gerisay.SetActive(true);
            StartCoroutine(wait());
            Basla = false;
        }
        if (a > 0)
        {

            StartCoroutine(kay());
        }

        if (Time.timeScale == 0)
        {
            // A zero time scale, as when a finish panel is shown, clears the label.
            te.text = System.String.Empty;
        }

    }

    IEnumerator wait()
    {

        yield return new WaitForSeconds(1.0f);
        a = a - 1; if (a == 3) { aSource.clip = uc; aSource.Play(); }
        else if (a == 2) { aSource.clip = iki; aSource.Play(); }
        else if (a == 1) { aSource.clip = bir; aSource.Play(); }
        else if (a == 0) { aSource.clip = go; aSource.Play(); }
        else if (a == -1) { Basladi = true; gerisay.SetActive(false); }
        if (a != 0) { te.text = a.ToString(); }
        else { te.text = "G O"; }
        rect.anchoredPosition3D = startLoc;
        rect.localScale = new Vector3(1, 1, 1);
        text.a = 1;
        te.color = text;
        // Each tick schedules the next, forming one chain that ends when Basladi is set.
        if (!Basladi) { StartCoroutine(wait()); }

    }

    IEnumerator kay()
    {

        float scaleX = rect.localScale.x;
        float scaleY = rect.localScale.y;
        rect.anchoredPosition3D = Vector3.Lerp(rect.anchoredPosition3D, endLoc, 2 * Time.deltaTime);
        scaleX = Mathf.Lerp(scaleX, 2f, 2 * Time.deltaTime);
        scaleY = Mathf.Lerp(scaleY, 2f, 2 * Time.deltaTime);
        rect.localScale = new Vector3(scaleX, scaleY, 1);
        text.a = Mathf.SmoothDamp(text.a, 0, ref velocity, 0.1f);
        te.color = text;
        yield return new WaitForEndOfFrame();

    }

}
