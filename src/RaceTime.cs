using UnityEngine;

public class RaceTime : MonoBehaviour {
	
	public GUIText timetext;			// Reference to the GUI text
	private float time;

	// Use this for initialization
	void Start ()
	{
	
	}
	// Update is called once per frame
	void Update () 
	{
		// Counts from scene start with no pause or stop, and shows the seconds unformatted.
		time+=Time.deltaTime;
		timetext.text=time.ToString();
	}
}
