/*
 * Each frame copies garageBool from the garageMenu component on garageMenu. While it is true, the
 * camera is placed exactly at camPos1's position and rotation; otherwise it returns to the pose
 * recorded in Start, with no blending between the two.
 */
using UnityEngine;

public class camera_rotation : MonoBehaviour {
   
	private Vector3 start;
    private Quaternion basrot;
    public GameObject garageMenu;
    public bool garagePos;
    public Transform camPos1;
    public Transform camBak1;
	// Use this for initialization

	void Start () {

		start = transform.position;
         basrot = transform.rotation;
    }

    // Update is called once per frame
    void Update () {
        garagePos = garageMenu.GetComponent<garageMenu>().garageBool;

        if (garagePos == true)
        {
            transform.position =  camPos1.position;
            transform.rotation = camPos1.rotation;
        }
        else
        {
            transform.position = start;
            transform.rotation = basrot;
        }
    }
}
