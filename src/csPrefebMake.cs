using UnityEngine;

public class csPrefebMake : MonoBehaviour {

	public Transform MakePrefeb;
	private Transform _MakePrefeb;
	public float DeadTime;

	void Start () 
	{
		_MakePrefeb = Instantiate(MakePrefeb, transform.position, Quaternion.identity); // Transform a make 
        _MakePrefeb.transform.parent = transform; //just making it a child of something makes things tidy in the heirarchy.
	}
	
	void Update () //We could do this in fixedupdate, depending what you're doing)
	{
		if (DeadTime <= 0) //if life is 0
		{
			return; //do nothing
		}
		
		if (_MakePrefeb) //if it's already instantiated
		{
			Destroy(_MakePrefeb.gameObject, DeadTime); //then destroy it after how much time want?
		}
		else if (!_MakePrefeb) //otherwise, if it hasn't been made
		{
			_MakePrefeb = Instantiate(MakePrefeb, transform.position, Quaternion.identity); //transform a make
            	_MakePrefeb.transform.parent = transform; //just making it a child of something makes things tidy in the heirarchy.
		}
	}
}
