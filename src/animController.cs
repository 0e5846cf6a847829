using UnityEngine;

public class animController : MonoBehaviour {

	public GameObject[] animObjects;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider collider)
	{
		// The entering collider's parent's tag, not its own, marks the player; a collider with no
		// parent is not the player.
		if (collider.gameObject.transform.parent != null && collider.gameObject.transform.parent.tag == "Player") {
			for (int i = 0; i < animObjects.Length; i++)
			{
				if (animObjects[i].GetComponent<iTween> () && animObjects[i].GetComponent<iTween> ().isPaused) 
				{
					animObjects[i].SendMessage ("resumeAnim", animObjects[i]);
					// Paused objects must also carry objectShake; its delay is copied onto the
					// tween.
					animObjects[i].GetComponent<iTween> ().delay = animObjects[i].GetComponent<objectShake> ().delay;
				} 
				else
				{
					animObjects[i].SendMessage ("startAnim");
						
				}
			}
			
		}
		
	}
	
	void OnTriggerExit(Collider collider)
	{
		if (collider.gameObject.transform.parent != null && collider.gameObject.transform.parent.tag == "Player") {
			for (int i = 0; i < animObjects.Length; i++)
			{
				animObjects[i].SendMessage("pauseAnim", animObjects[i]);
			}
		}
		
	}

}
