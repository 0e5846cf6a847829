/*
 * On Start, creates a GameObject named Main with a MainBasic component, unless an active one
 * exists, and passes the inspector-set version and Android id strings to Initialize.
 */
using UnityEngine;


public class MainSettings : MonoBehaviour {
	
	

	public string version;
	public string Android_appId;
	
	public string Android_zoneId1;
	public string Android_zoneId2;
	
	public string Android_v4vcId;
	
	
	public MainSettings()
	{
	}


	void Awake() {
	}
	
	// Use this for initialization
	void Start () {
		
		// GameObject.Find matches only active objects, so an inactive Main would not stop a second
		// one being made.
		if(GameObject.Find("Main")==null)
		{
			GameObject main=new GameObject("Main");
			MainBasic basic=main.AddComponent<MainBasic>();
			basic.name="Main";

			basic.Initialize(version,Android_appId,Android_zoneId1,Android_zoneId2,Android_v4vcId);
		}
	}
	
	

	
}
