/*
 * At Start, reads the saved "quality" PlayerPrefs value and applies the yuksek, norma or dusuk
 * field pair for 0, 1 or 2 to this object's Terrain detail density and distance.
 */
using UnityEngine;

public class terrain_quality_mc : MonoBehaviour {

    public float yuksekKalite = 1f;
    public float normaKalite = 0.6f;
    public float dusukKalite;

    public float yuksekDistance;
    public float normaDistance;
    public float dusukDistance;
	public void Start () {
        // An unset key reads as 0 and takes the yuksek pair. Values outside 0 to 2 leave the
        // terrain unchanged.
        if (PlayerPrefs.GetInt("quality") == 0)
        {
            GetComponent<Terrain>().detailObjectDensity = yuksekKalite;
            GetComponent<Terrain>().detailObjectDistance = yuksekDistance;
        }
        if (PlayerPrefs.GetInt("quality") == 1)
        {
            GetComponent<Terrain>().detailObjectDensity = normaKalite;
            GetComponent<Terrain>().detailObjectDistance = normaDistance;
        }
        if (PlayerPrefs.GetInt("quality") == 2)
        {
            GetComponent<Terrain>().detailObjectDensity = dusukKalite;
            GetComponent<Terrain>().detailObjectDistance = dusukDistance;
        }
	}


	
	public void update () {
       
	}
}
