/*
 * Each frame, also in the editor, copies the local position and scale of up to ten assigned
 * objects into the two parallel arrays.
 */
using UnityEngine;

[ExecuteInEditMode]
public class finishPanelInspector : MonoBehaviour {

    public GameObject[] objeler = new GameObject[10];
    public Vector3[] trans = new Vector3[10];
    public Vector3[] scale = new Vector3[10];


    void Start () {
		
	}
	
	void Update () {
        // All three arrays need at least ten slots; null slots are skipped and keep their last
        // values.
        for(int i=0;i<10;i++)
        {
            if (objeler[i] == null) continue;
            trans[i] = objeler[i].transform.localPosition;
            scale[i] = objeler[i].transform.localScale;
        }
        
	}
}
