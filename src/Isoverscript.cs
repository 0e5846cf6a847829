using UnityEngine;

public class Isoverscript : MonoBehaviour {

	private InTheSkyscript objis;
	// Use this for initialization
	void Start () {
		objis=GameObject.Find ("scriptObject").GetComponent<InTheSkyscript>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// A falling player loses the level. A falling AI car earns a bonus once, since it is then
	/// hidden.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if(other.tag=="pcar")
		{
		    other.gameObject.SetActive (false);
			objis.levelFail();
		}
		else if(other.tag=="aicar")
		{
			objis.addBonus();
			other.gameObject.SetActive (false);
		}
	}
}
