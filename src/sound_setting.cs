using UnityEngine;

/// <summary>
/// Holds no behaviour. Both Unity callbacks are empty.
/// </summary>
public class sound_setting : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
