/*
 * Starts at a random yaw, then spins about Y at speed degrees per second.
 */
using UnityEngine;

public class Rotateobject : MonoBehaviour
{

	public float speed;
	private void Start()
	{
		transform.Rotate(new Vector3(0, Random.Range(0f, 360f), 0));
	}

	private void Update()
	{
		transform.Rotate(new Vector3(0, speed * Time.deltaTime, 0));

	}

}
