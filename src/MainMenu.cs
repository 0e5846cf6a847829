/*
 * Runs the title screen. When aicar8 enters this trigger, a sound plays and a timer starts; once
 * it passes 2.5 seconds the tap prompt appears, and tapping it loads the menu scene.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

	public AudioSource startsound ;
	//tap start
	public GameObject tapstart;
	//loding
	public GameObject poploading;
	
	/// <summary>
	/// Counts only while tapbool is true; this class never resets it.
	/// </summary>
	public float taptime = 0 ;
	private bool tapbool;
	//레벨용 전면광고 
	public static int levelad = 0;
	//home으로
	public static int homead = 0;

	public static int adtime=0;
	
	public ObserverCollider[] btnColliders;

	void Start () {
		CommonFunc.bannerAd();
		
		tapstart.SetActive(false);
		foreach (ObserverCollider btn in btnColliders) {
			btn.TouchDown += processButtonsDown;
			btn.TouchUp += processButtonsUp;
		}
	}

	void Update () {
		if(tapbool)
		{
			// Example: at 60 frames per second, about 150 frames pass before taptime exceeds 2.5.
			taptime+=Time.deltaTime;
			
			if(taptime > 2.5f)
			{
				startGame();
			}
		}
	}
	
	void OnTriggerEnter( Collider other )
	{
		if( other.name == "aicar8" )
		{
			startsound.Play();
			tapbool = true;
		}
	}
	
	void startGame()
	{	
		// Clearing the flag keeps Update from calling this again on every later frame.
		tapbool= false ;
	
		tapstart.SetActive(true);	
	     
	}
	
	
	// touch UP 
	public void processButtonsUp(ObserverTouch hitinfo){
		string objname=hitinfo.TouchCollider.name;
		//Play버튼
		if (objname == "taptoplay") {
			tapstart.SetActive(false);			
			poploading.SetActive(true);
			Application.LoadLevel("menu");
			
		}
	}
	//touch DOWN
	public void processButtonsDown(ObserverTouch hitinfo){
		string objname=hitinfo.TouchCollider.name;
	}

	
}
