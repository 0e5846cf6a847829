/*
 * Finish trigger for racing: the player car entering clears the level, an aicar entering fails it,
 * and the entering car is hidden.
 */
using UnityEngine;

public class RacingEnd : MonoBehaviour {

	private RacingWorld objracing;	
	void Start () {
		objracing = GameObject.Find("scriptObject").GetComponent<RacingWorld>();
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnTriggerEnter(Collider other) {
		if(other.tag == "pcar"){
			other.gameObject.SetActive(false);
			objracing.levelClear();
		}else if(other.tag == "aicar"){
			objracing.levelFail();
			other.gameObject.SetActive(false);
		}
	}
}
