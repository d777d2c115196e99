using UnityEngine;

public class csAnimationPlay : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
	
	}
}
