using UnityEngine;

/// <summary>
/// Shakes its object with iTween when animController starts it, after delay. animController pauses
/// the shake when the player's car leaves and resumes it when the car comes back.
/// </summary>
public class objectShake : MonoBehaviour {

	public float delay;

	void startAnim () {
		iTween.ShakePosition(gameObject, iTween.Hash("amount", new Vector3(0.5f, 0.5f, 0.0f), "time", 3, "delay", delay));
	}

	void pauseAnim (GameObject target) {
		iTween.Pause(target);
	}

	void resumeAnim (GameObject target) {
		iTween.Resume(target);
	}
}
