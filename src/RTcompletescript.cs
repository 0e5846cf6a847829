/*
 * When the pcar-tagged car enters this trigger, hides the car and reports a cleared level to
 * InTheSkyscript.
 */
using UnityEngine;

public class RTcompletescript : MonoBehaviour {

	private InTheSkyscript objis;	
	void Start () {
		objis = GameObject.Find("scriptObject").GetComponent<InTheSkyscript>();
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnTriggerEnter(Collider other) {
		if(other.tag == "pcar"){
			other.gameObject.SetActive(false);
			objis.levelClear();
		}
	}
	
}
