using UnityEngine;

public class controlHub : MonoBehaviour {

	public float Vertical;
	public float Horizontal;
}
