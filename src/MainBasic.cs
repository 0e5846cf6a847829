using UnityEngine;

public class MainBasic : MonoBehaviour
{
	private string version;
	private string appId;
	private string zoneId1;
	private string zoneId2;
	private string v4vcId;

	/// <summary>
	/// Kept across scene loads so the AdColony callbacks stay alive after the menu scene changes.
	/// </summary>
	void Awake()
	{
		DontDestroyOnLoad(transform.gameObject);
	}
	
	public void Initialize(string version, string appId, string zoneId1, string zoneId2, string v4vcId)
	{
		//Make sure that these instance variables are set to the correct values.
		this.version = version;
		this.appId = appId;
		this.zoneId1 = zoneId1;
		this.zoneId2 = zoneId2;
		this.v4vcId = v4vcId;
		
		//Initialize all of the delegate instances.
		AdColony.OnVideoStarted = OnVideoStarted;
		AdColony.OnVideoFinished = OnVideoFinished;
		AdColony.OnV4VCResult = OnV4VCResult;
		AdColony.OnAdAvailabilityChange = OnAdAvailabilityChange;
		
		//Configure AdColony using the version, App ID, and zone ID's passed in to this method.
		AdColony.Configure(this.version, this.appId, new string [] { this.zoneId1, this.zoneId2, this.v4vcId } );
	}

	private void OnVideoStarted()
	{
		Debug.Log("On Video Started");
	}
	
	private void OnVideoFinished(bool ad_was_shown)
	{
		Debug.Log("On Video Finished, and Ad was shown: " + ad_was_shown);
	}
	
	private void OnV4VCResult(bool success, string name, int amount)
	{
		if(success) {
			Debug.Log("V4VC SUCCESS: name = " + name + ", amount = " + amount);
			// "Main Camera" carries LevelSelection in level selection and SFMenu in the menu.
			LevelSelection levelselect = GameObject.Find("Main Camera").GetComponent<LevelSelection>();
			if(levelselect) levelselect.unlockLevelad(); else GameObject.Find("Main Camera").GetComponent<SFMenu>().Ad500();
		}
		else {
			Debug.LogWarning("V4VC FAILED!");
		}
	}
	
	private void OnAdAvailabilityChange(bool avail, string zone_id)
	{
		Debug.Log("Ad Availability Changed to available=" + avail + " In zone: " + zone_id);
	}
}
