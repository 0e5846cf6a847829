using UnityEngine;

/// <summary>
/// Level controller for both worlds of the "stuntmania" scene: "playerworld" is "sm" for stunt
/// mania and "bm" for big city. Smcomplete, SMoverScript and BMpause call levelClear, levelFail,
/// showbmPause and hidebmPause on it.
/// </summary>
public class StuntMania : MonoBehaviour {

	public GameObject snd;
	public GameObject[] smlevels;
	public GameObject[] bmlevels;
	public GameObject[] playercars;
	public GameObject[] controls;

	public ObserverCollider[] btnColliders;

	public GameObject levelfailPop;
	public GameObject levelclearPop;
	public GameObject bmpausePop;
	public GameObject poploading;
	public GameObject popPlaytime;

	private Car objcar;

	void Awake(){
		CommonFunc.hideAdmob();
	}

	void Start () {
		foreach (ObserverCollider col in btnColliders)
		{
			col.TouchDown += processButtonsDown;
			col.TouchUp += processButtonsUp;
		}

		// The level and the car come from the world's own choices in LevelSelection.
		int playercarnumber;
		if(PlayerPrefs.GetString("playerworld")=="bm"){
			bmlevels[LevelSelection.selectedlevel].SetActive(true);
			playercarnumber=PlayerPrefs.GetInt("bmplayercar");
		}else{
			smlevels[LevelSelection.selectedlevel].SetActive(true);
			playercarnumber=PlayerPrefs.GetInt("smplayercar");
		}
		playercars[playercarnumber].SetActive(true);
		objcar=playercars[playercarnumber].GetComponent<Car>();

		popPlaytime.SetActive(true);
		controls[PlayerPrefs.GetInt("drivecontrol")].SetActive(true);
	}

	public void processButtonsUp(ObserverTouch hitinfo)
	{
		string btnName = hitinfo.TouchCollider.name;
		if (btnName == "btnAcce")
		{
			objcar.isAccelerate=false;
			objcar.ideal=true;
			objcar.motorInput=0f;
		}
		else if (btnName == "btnBreak")
		{
			objcar.backidel=true;
			objcar.isBrake=false;
			objcar.motorInput=0f;
		}else if(btnName=="btnLeft"){
			objcar.isTurnLeft=false;
		}else if(btnName=="btnRight"){
			objcar.isTurnRight=false;
		}else if(btnName=="btnRestartlevel"){
			loadLevel("stuntmania");
		}else if(btnName=="btnHome"){
			loadLevel("menu");
		}else if(btnName=="btnWorld"){
			loadLevel("levelselection");
		}
	}

	public void processButtonsDown(ObserverTouch hitinfo)
	{
		string btnName = hitinfo.TouchCollider.name;
		if (btnName == "btnAcce")
		{
			objcar.isAccelerate=true;
			objcar.ideal=false;
			objcar.backidel=false;
			objcar.isBrake=false;
		}
		else if (btnName == "btnBreak")
		{
			objcar.isBrake=true;
			objcar.backidel=false;
			objcar.isAccelerate=false;
		}else if(btnName=="btnLeft"){
			objcar.isTurnLeft=true;
			objcar.isTurnRight=false;
		}else if(btnName=="btnRight"){
			objcar.isTurnRight=true;
			objcar.isTurnLeft=false;
		}
	}

	// Time.timeScale outlives the load, so it is set back first.
	void loadLevel(string level){
		Time.timeScale=1;
		levelfailPop.SetActive(false);
		levelclearPop.SetActive(false);
		poploading.SetActive(true);
		Application.LoadLevel(level);
	}

	public void levelFail(){
		CommonFunc.showTurnAds();
		CommonFunc.showAdmob();
		snd.SetActive(false);
		Time.timeScale=0;
		popPlaytime.SetActive(false);
		levelfailPop.SetActive(true);
	}

	// Clearing a stunt level unlocks the next one; the code has no stunt payout table.
	public void levelClear(){
		CommonFunc.showTurnAds();
		CommonFunc.showAdmob();
		snd.SetActive(false);
		Time.timeScale=0;
		popPlaytime.SetActive(false);
		levelclearPop.SetActive(true);
		if(PlayerPrefs.GetString("playerworld")=="sm"){
			CommonFunc.changeGameDictionary("SMlevel"+(LevelSelection.selectedlevel+1).ToString()+"locked","no");
		}
	}

	public void showbmPause(){
		bmpausePop.SetActive(true);
	}

	public void hidebmPause(){
		bmpausePop.SetActive(false);
	}
}
