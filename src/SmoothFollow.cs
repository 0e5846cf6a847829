using UnityEngine;

public class SmoothFollow : MonoBehaviour {

	// The target we are following
	public static Transform target;
	// The distance in the x-z plane to the target
	public float targetHeight = 1.5f;
	public float distance = 10.0f;
	// the height we want the camera to be above the target
	public float height = 3.0f;
	public float heightDamping = 4.0f;
	public float rotationDamping = 2.0f;
	public float turnFromInput = 45.0f;
	private Vector3 camTrans;

	void  Start (){
		// Start throws if no object named Player9 exists. target is static, so every follower
		// shares it.
		target =  GameObject.Find("Player9").transform;
	}
	
	/// <summary>
	/// Heading follows the direction of travel, not the car's facing, so reversing swings the
	/// camera round; a car standing still keeps it behind its facing. Horizontal input adds up to
	/// ±turnFromInput degrees.
	/// </summary>
	void LateUpdate () {
		// Calculate the current rotation angles
		float wantedRotationAngle = Quaternion.LookRotation(target.rigidbody.velocity.magnitude > 0.00001f ? target.rigidbody.velocity : target.forward).eulerAngles.y;

		// --------------------------------Code For Horizontal Input-------

		wantedRotationAngle += turnFromInput * Input.GetAxis ("Horizontal");

		//----------------------------------------------------------------
		float wantedHeight = target.position.y + height;
		
		// Damping is a fraction per frame: rotationDamping 2 at 60 fps closes about 3.3% of the
		// gap.
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		
		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		
		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		// Convert the angle into a rotation
		var currentRotation = Quaternion.EulerAngles (0, (currentRotationAngle)*Mathf.Deg2Rad, 0);
		
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		Vector3 tempPosition = target.position;
		// targetHeight raises only the pivot and look point, because the camera's own height is
		// replaced below by the damped value.
		tempPosition.y += targetHeight;
		transform.position = tempPosition;
		transform.position -= currentRotation * Vector3.forward * distance;
		camTrans = transform.position;
		// Set the height of the camera
		transform.position = new Vector3 (camTrans.x,currentHeight,camTrans.z);
		
		// Always look at the target
		transform.LookAt (tempPosition);
	}
}
