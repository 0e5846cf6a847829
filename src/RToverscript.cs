/*
 * When the pcar-tagged car enters this trigger, fails the level through InTheSkyscript; every
 * collider that enters is deactivated.
 */
using UnityEngine;

public class RToverscript : MonoBehaviour {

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
			objis.levelFail();
		}
		other.gameObject.SetActive(false);
	}
}
