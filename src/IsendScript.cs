using UnityEngine;

public class IsendScript : MonoBehaviour {

	private InTheSkyscript objis;
	
	// Use this for initialization
	void Start () {
	
		objis=GameObject.Find ("scriptObject").GetComponent<InTheSkyscript>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Whichever car reaches the end first decides the level: the player clears it, an AI car fails
	/// it.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if(other.tag=="pcar")
		{
		    // Hiding the player car stops it from firing further triggers after the clear.
		    other.gameObject.SetActive (false);
			objis.levelClear();
		}
		else if(other.tag=="aicar")
		{
			objis.levelFail();
		}
	}
	
	
}
