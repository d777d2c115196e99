/*
 * Counts race time in zaman once dB1.Basladi is true and splits it into minutes and seconds every
 * frame: 125.4 gives minutes 2 and seconds 5.4.
 */
using UnityEngine;
using UnityEngine.UI;
public class denemeZaman : MonoBehaviour
{

    // Use this for initialization
    public denemeBslngc dB1;
    public float zaman;
    private string zamanString;
    private float minutes;
    private float seconds;
    void Start()
    {
        zaman = 0;
        minutes = Mathf.Floor(zaman / 60);
        seconds = zaman % 60;



    }

    // Update is called once per frame
    void Update()
    {

        if (dB1.Basladi == true)
        {
            zaman += Time.deltaTime;
           
        }
        minutes = Mathf.Floor(zaman / 60);
        seconds = zaman % 60;
       
    }
}
