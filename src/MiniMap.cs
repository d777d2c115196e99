/*
 * Smoothly moves a map camera at a fixed height of 850 toward a point 120 units past currentPoint,
 * along the direction from lookat to currentPoint and 20 units to its left. It also turns the
 * camera toward lookat, pitched 20 degrees down.
 */
using UnityEngine;

public class MiniMap : MonoBehaviour
{
	
	public Vector3 lookat;
	public Vector3 currentPoint;
	
	private Quaternion tempRot;
	private Quaternion targetRot;
	
	
	public float MinicamDamp = 1;
	private Vector3 velocity = Vector3.zero;
	
	private void Update()
	{
		Vector3 targetPoint = currentPoint+Quaternion.LookRotation(currentPoint - lookat) * new Vector3(-20, 0, 120);
		Vector3 move = new Vector3 (Mathf.SmoothDamp (transform.position.x, targetPoint.x, ref velocity.x, 1*MinicamDamp), 850, Mathf.SmoothDamp (transform.position.z, targetPoint.z, ref velocity.z, 1*MinicamDamp));
		transform.position = move;
		
		tempRot = Quaternion.LookRotation(lookat - currentPoint);
		Quaternion target = Quaternion.Euler(20, tempRot.eulerAngles.y,0);
		transform.rotation = Quaternion.Slerp(transform.rotation, target, MinicamDamp*Time.deltaTime);
	}

}
