using UnityEngine;

public class languageMenu : MonoBehaviour {

    public int dilIndexi;
    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
