using UnityEngine;

public class BMpause : MonoBehaviour {
	private StuntMania objsm;
	// Use this for initialization
	void Start () {
		objsm = GameObject.Find("scriptObject").GetComponent<StuntMania>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other){
		if(other.tag == "bmsave"){
			objsm.showbmPause();
		}
	}
	/// <summary>
	/// Pairs with OnTriggerEnter so the prompt shows only while inside the bmsave zone.
	/// </summary>
	void OnTriggerExit(Collider other){
		if(other.tag == "bmsave"){
			objsm.hidebmPause();
		}
	}
}
