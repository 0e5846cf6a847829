using UnityEngine;

/// <summary>
/// One of a Car's four wheels. Car sets car, driven on the driven wheels and, every physics step,
/// speed; a driven wheel then pushes the car along its own forward direction, so a wheel that Car
/// steers turns the car.
/// </summary>
public class Wheel : MonoBehaviour {
	public Car car;
	public bool driven = false;
	public float speed = 0.0f;

	void FixedUpdate () {
		if (driven) {
			Transform body = car.transform;
			// Each driven wheel takes the car's velocity half way to its own push.
			car.rigidbody.velocity = Vector3.Lerp(car.rigidbody.velocity, transform.forward * speed, 0.5f);
			// Pushed off its heading, the car swings its nose towards the wheel's direction, faster
			// the faster it goes, and the other way in reverse; 5 stands for two steered wheels on a
			// 2.5 m wheelbase.
			body.rotation = Quaternion.LookRotation(body.forward + (transform.forward - body.forward) * speed * Time.deltaTime / 5.0f);
		}
	}
}
