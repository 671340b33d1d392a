/*
 * Follows a target in LateUpdate, easing toward a point distance units behind the target's facing
 * and height units above it, while looking at it. Within phase2Distance it switches state and
 * moves along a fixed direction at 10 units per second. It moves only while a linecast from target
 * to this object hits nothing.
 */
using UnityEngine;

public class ai : MonoBehaviour
{
	public Transform target;
	public float distance;
	public float height;
	public float phase2Distance;
	public Vector3 towardTarget;
	public float positionDamping = 1;
	public float heightDamping = 2;
	public float rotationDamping = 3;
	public Vector3 movedirection = Vector3.zero; 
	public float gravity = 20f;
	/// <summary>
	/// 1 means following; 2 means lunging, and nothing sets it back.
	/// </summary>
	private int state = 1;
	
	
	void Awake () {
		
	}
	
	void LateUpdate () {
		RaycastHit castout;
		
		if (target && Physics.Linecast (target.transform.position, transform.position, out castout)) {
			
			if (castout.collider.gameObject.tag=="wall") {
				
			}
		} else {
			Move();
		}
		
	}
	
	void Move()
	{
		if (!target)
			return;
		if (Vector3.Distance (target.position, transform.position) <= phase2Distance && state == 1) {
			
			towardTarget = target.position - transform.position;
			// Computed once, so later target motion is not tracked.
			towardTarget = towardTarget.normalized * 10f;
			
			state = 2;
		}
		if (state == 2) {
			
			transform.position += towardTarget * Time.deltaTime;
		} else {
			var wantedRotationAngle = target.eulerAngles.y;
			var wantedHeight = target.position.y + height;
			
			var currentPosition = transform.position;
			var currentRotationAngle = transform.eulerAngles.y;
			var currentHeight = transform.position.y;
			
			currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
			
			currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
			
			var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
			
			// Point distance units behind the target along its eased yaw.
			var moveTarget = target.position - currentRotation * Vector3.forward * distance;
			
			var targetPositionX = Mathf.Lerp (currentPosition.x, moveTarget.x, positionDamping * Time.deltaTime);
			var targetPositionZ = Mathf.Lerp (currentPosition.z, moveTarget.z, positionDamping * Time.deltaTime);
			
			transform.position = new Vector3 (targetPositionX, currentHeight, targetPositionZ);
			
			transform.LookAt (target);
		}
	} 
	
}
