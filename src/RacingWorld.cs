/*
 * Runs one race scene. Awake activates the saved player car and sets the music volume. Start reads
 * the nitro counts and money from PlayerPrefs, shows the chosen difficulty's track and control
 * scheme, and finds the car's Car component by the name "Player" plus its index. Touch colliders
 * call processButtonsDown and processButtonsUp, which set the car's input flags, spend nitro,
 * pause, or load another scene. Update freezes time half a second in, and the first accelerate or
 * brake press restarts it. levelFail and levelClear stop time and show result popups, and
 * levelClear also pays out and unlocks the next level.
 */
using UnityEngine;
public class RacingWorld : MonoBehaviour {
	
	public GameObject snd;
	public Transform camgui;
	public GameObject[] difficulty;
	public GameObject[] racingBig;
    public GameObject[] racingInter;
    public GameObject[] playerCars;
	public GameObject[] controls;
	
	public ObserverCollider[] btnColliders;
	public TextMesh levelnumber;
    public TextMesh totalMoney;
	public TextMesh earnMoney;
	public TextMesh snostext;
	public TextMesh nostext;
	
	public GameObject levelfailPop;
    public GameObject levelsclearPop;
    public GameObject levelpausePop;
    public GameObject poploading;
	public GameObject popPlaytime;
	
	public GameObject nosP;
	public GameObject snosP;
	public GameObject pauseP;
	public GameObject mapcamera;


	private LevelSelection levelselect;
    private Car objcar;
    private int playercarnumber;
    private float playermoney;
	private int playerCar;
	private int  nos;
	private int  snos;
	/// <summary>
	/// Seconds counted toward the start freeze, accumulated only while aistop is true.
	/// </summary>
	private float timestop;
	private bool aicount;
	/// <summary>
	/// Stays true until Update has frozen the scene, so the freeze happens once per scene load.
	/// </summary>
	private bool aistop=true;
	void Awake(){
		
		CommonFunc.hideAdmob();
		playerCar=PlayerPrefs.GetInt("sfplayercar");
		// Saved car numbers up to 7 map straight to playerCars slots; higher ones go through
		// getplayercar, so a saved 8 activates slot 10.
		if(playerCar<=7){
		playercarnumber=PlayerPrefs.GetInt("sfplayercar");
        playerCars[playercarnumber].SetActive(true);
		}else{
			playercarnumber=getplayercar(playerCar);
			   playerCars[playercarnumber].SetActive(true);
			
		}
	if (PlayerPrefs.GetInt("ismusic")==1){
		// The music source is moved to the GUI camera's position. Volume is 0.6 with car sound on
		// and 0.9 with it off; any other carsnd value leaves the volume unchanged.
		AudioSource mussrc=GameObject.Find("music0").audio;
		mussrc.transform.position=new Vector3(camgui.position.x,camgui.position.y,camgui.position.z);
			if(PlayerPrefs.GetInt("carsnd")==1){
				mussrc.volume=0.6f;
				snd.SetActive(true);
				
			}else if(PlayerPrefs.GetInt("carsnd")==0){
				mussrc.volume=0.9f;
				
			}
		}
	}


	void LateUpdate(){
	
	}
	// Use this for initialization
	void Start () {
		nos=PlayerPrefs.GetInt("nitro");
		snos=PlayerPrefs.GetInt("snitro");
		playermoney=PlayerPrefs.GetFloat("playermoney");
        // Both handlers are subscribed to every button collider, and each one decides what to do
        // from the collider's name.
        foreach (var col in btnColliders)
        {
            col.TouchDown += processButtonsDown;
            col.TouchUp += processButtonsUp;
        }
		
		
		// Both difficulty roots are hidden first and then only the selected one is shown;
		// selectedDiff must be 0 or 1 to index the array.
		difficulty[0].SetActive(false);
		difficulty[1].SetActive(false);
		
		difficulty[LevelSelection.selectedDiff].SetActive(true);
		
		if(LevelSelection.selectedDiff==0){
			racingBig[LevelSelection.selectedlevel].SetActive(true);
		}else if (LevelSelection.selectedDiff==1){
 			racingInter[LevelSelection.selectedlevel].SetActive(true);
		}
		
		// Levels are shown one-based, so selectedlevel 0 displays as 1.
		levelnumber.text = (LevelSelection.selectedlevel+1).ToString();
		
		popPlaytime.SetActive(true);
		// The drivecontrol preference indexes controls directly, so it must stay within that
		// array.
		controls[PlayerPrefs.GetInt("drivecontrol")].SetActive(true);
		
		// Counts above 10 display as "10+", so 11 shows "10+" while 10 shows "10".
		if(snos>10){
			snostext.text="10+";
		}else{
			snostext.text=snos.ToString();
		}
		if(nos>10){
			nostext.text="10+";
		}else{
			nostext.text=nos.ToString();
		}
		// The active car must be named "Player" plus its slot index, so slot 10 is found as
		// "Player10". This has to run after Awake activated it, because GameObject.Find skips
		// inactive objects.
		objcar=GameObject.Find("Player"+playercarnumber).GetComponent<Car>();
				if(PlayerPrefs.GetInt("mapcam")==1){
					mapcamera.SetActive(true);
				}else{
					mapcamera.SetActive(false);
				}
	}
	
	// Update is called once per frame
	void Update () {
		// After 0.5 seconds the scene freezes with timeScale 0 and aistop turns false, so the
		// freeze happens only once; processButtonsDown sets timeScale back to 1.
		if(aistop){
		timestop+=Time.deltaTime;
		if(timestop>0.5f){
			Time.timeScale=0;
			aistop=false;
		}
		}
	
    }


    /// <summary>
    /// Releasing a button clears the flag its press set. Pause, nitro and menu buttons act on
    /// release rather than on press.
    /// </summary>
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
			
        }
		else if(btnName=="btnPause"){
			mapcamera.SetActive(false);
			Time.timeScale=0;
			popPlaytime.SetActive(false);
			levelpausePop.SetActive(true);
			
		}else if(btnName=="btnLeft"){
			objcar.isTurnLeft=false;
		}else if(btnName=="btnRight"){
			objcar.isTurnRight=false;
		}else if(btnName=="btnnos"){
			// Nitro is spent only while stock remains, and the lowered count is saved at once so
			// it carries over to later scenes.
			if(nos>0){
			objcar.nosStart();
				nos--;
				PlayerPrefs.SetInt("nitro",nos);
				if(nos>10){
					nostext.text="10+";
				}else{
					nostext.text=nos.ToString();
				}
			}
			
			
		}else if(btnName=="btnsnos"){
			if(snos>0){
				objcar.snos();
				snos--;
				PlayerPrefs.SetInt("snitro",snos);
				if(snos>10){
					snostext.text="10+";
				}else{
					snostext.text=snos.ToString();
				}
			}
		}else if(btnName=="btnNextlevel"){
			
			
			Time.timeScale=1;
			levelsclearPop.SetActive(false);
			poploading.SetActive(true);
			
				// Level 9 is the last of ten, so Next wraps back to level 0.
				if(  LevelSelection.selectedlevel==9){
					LevelSelection.selectedlevel=0;
				}else{
					LevelSelection.selectedlevel++;
				}

				// Reloading the same scene rebuilds it, and the new instance reads the updated
				// static selectedlevel in Start.
				Application.LoadLevel("racingworld");
			
		}else if(btnName=="btnRestartlevel"){
			
			// timeScale is global and carries across scene loads, so it is reset to 1 before
			// loading or the next scene would start frozen.
			Time.timeScale=1;
			
			levelfailPop.SetActive(false);
			levelpausePop.SetActive(false);
			levelsclearPop.SetActive(false);
			poploading.SetActive(true);
			Application.LoadLevel("racingworld");
		}else if(btnName=="btnHome"){
			
			
			Time.timeScale=1;
			levelfailPop.SetActive(false);
			levelpausePop.SetActive(false);
			levelsclearPop.SetActive(false);
			poploading.SetActive(true);
			Application.LoadLevel("menu");
		}else if(btnName=="btnWorld"){
			
			Time.timeScale=1;
			levelfailPop.SetActive(false);
			levelpausePop.SetActive(false);
			levelsclearPop.SetActive(false);
			poploading.SetActive(true);
			Application.LoadLevel("levelselection");
		}else if(btnName=="pausetoplay"){
			
			// Resuming from pause brings the map camera back only if the player enabled it.
			if(PlayerPrefs.GetInt("mapcam")==1){
				mapcamera.SetActive(true);
			}
			levelpausePop.SetActive(false);
			popPlaytime.SetActive(true);
			Time.timeScale=1;
			
		}
		
       
    }
    public void processButtonsDown(ObserverTouch hitinfo)
    {
        string btnName = hitinfo.TouchCollider.name;

        if (btnName == "btnAcce")
        {
			// The first accelerate or brake press ends the start freeze and reveals the nitro,
			// super nitro and pause buttons.
			if(Time.timeScale==0){
				Time.timeScale=1;
 				nosP.SetActive(true);
				snosP.SetActive(true);
				pauseP.SetActive(true);
				}
         	// Only a body frozen on exactly X or exactly Z is released; any other constraint
         	// combination is left as it is.
         	if(playerCars[playercarnumber].transform.rigidbody.constraints==RigidbodyConstraints.FreezePositionX||playerCars[playercarnumber].transform.rigidbody.constraints==RigidbodyConstraints.FreezePositionZ){
				playerCars[playercarnumber].transform.rigidbody.constraints=RigidbodyConstraints.None;
			}
			objcar.isAccelerate=true;
			objcar.ideal=false;
			objcar.backidel=false;
			objcar.isBrake=false;
			
        }
        else if (btnName == "btnBreak")
        {			
			if(Time.timeScale==0){
				Time.timeScale=1;
 				nosP.SetActive(true);
				snosP.SetActive(true);
				pauseP.SetActive(true);
				}
			if(playerCars[playercarnumber].transform.rigidbody.constraints==RigidbodyConstraints.FreezePositionX||playerCars[playercarnumber].transform.rigidbody.constraints==RigidbodyConstraints.FreezePositionZ){
					playerCars[playercarnumber].transform.rigidbody.constraints=RigidbodyConstraints.None;
			}
			objcar.isBrake=true;
			objcar.backidel=false;
			objcar.isAccelerate=false;
        }else if(btnName=="btnLeft"){
			// Left and right exclude each other, so pressing one clears the other.
			objcar.isTurnLeft=true;
			objcar.isTurnRight=false;
			
		}else if(btnName=="btnRight"){
			objcar.isTurnRight=true;
			objcar.isTurnLeft=false;
			
		}
		

    }

	/// <summary>
	/// Public entry for a lost race: it stops the car sound, hides the map and HUD, and freezes
	/// time behind the fail popup.
	/// </summary>
	public void levelFail(){
		
		CommonFunc.showTurnAds();
		CommonFunc.showAdmob();	
		snd.SetActive(false);
		mapcamera.SetActive(false);
				Time.timeScale=0;
		popPlaytime.SetActive(false);
		levelfailPop.SetActive(true);
				
		
	}
	/// <summary>
	/// Freezes the scene the same way as levelFail, then pays the reward below.
	/// </summary>
	public void levelClear(){
		CommonFunc.showTurnAds();
		CommonFunc.showAdmob();			
		snd.SetActive(false);
		mapcamera.SetActive(false);
				Time.timeScale=0;
		popPlaytime.SetActive(false);
		levelsclearPop.SetActive(true);
		
		// Each difficulty pays from its own table and unlocks its own next level. For example, with
		// selectedlevel 4 on difficulty 0 the key "RBlevel5locked" is set to "no" and 1500 is added
		// to both the wallet and the running earnings total.
		if(LevelSelection.selectedDiff==0||LevelSelection.selectedDiff==1){
			int assetM=LevelSelection.selectedDiff==0?getRBlevelClearMoney(LevelSelection.selectedlevel):getRIlevelClearMoney(LevelSelection.selectedlevel);
			CommonFunc.changeGameDictionary((LevelSelection.selectedDiff==0?"RBlevel":"RIlevel")+(LevelSelection.selectedlevel+1).ToString()+"locked","no");
			playermoney+=assetM;
			PlayerPrefs.SetFloat( "playermoney", playermoney);
			PlayerPrefs.SetFloat("playerearnsf", PlayerPrefs.GetFloat("playerearnsf")+assetM); 
			earnMoney.text=assetM.ToString();
			totalMoney.text= playermoney.ToString();
		}
		
		
	}
	/// <summary>
	/// Clear reward for difficulty 0, looked up by zero-based level; any level outside 0 to 9 pays
	/// 0.
	/// </summary>
	private int getRBlevelClearMoney(int levelnumber){
		int m=0;
		switch (levelnumber)
		{
		case 0:
			m=100;
			break;		
		case 1:
			m=500;
			break;		
		case 2:
			m=700;
			break;		
		case 3:
			m=900;
			break;		
		case 4:
			m=1500;
			break;		
		case 5:
			m=2000;
			break;		
		case 6:
			m=3000;
			break;		
		case 7:
			m=4000;
			break;		
		case 8:
			m=5000;
			break;		
		case 9:
			m=6000;
			break;
		}
		return m;
		
		
	}
	/// <summary>
	/// Same table shape for difficulty 1, paying more from level 1 on; for example, level 1 pays
	/// 1000 here against 500 on difficulty 0.
	/// </summary>
	private int getRIlevelClearMoney(int levelnumber){
		int m=0;
		switch (levelnumber)
		{
		case 0:
			m=100;
			break;		
		case 1:
			m=1000;
			break;		
		case 2:
			m=2000;
			break;		
		case 3:
			m=2500;
			break;		
		case 4:
			m=3500;
			break;		
		case 5:
			m=4000;
			break;		
		case 6:
			m=5000;
			break;		
		case 7:
			m=6000;
			break;		
		case 8:
			m=7000;
			break;		
		case 9:
			m=8000;
			break;
		}
		return m;
		
		
	}
	/// <summary>
	/// Maps saved car numbers 8 to 11 onto playerCars slots: 8 to 10, 9 to 9, 10 to 8, and 11 to
	/// 11. Any other value falls back to slot 0.
	/// </summary>
	private int getplayercar(int carnumber){
		int m=0;
		
		if(carnumber==8){
			m=10;
		}else if(carnumber==9){
			m=9;
		}else if(carnumber==10){
			m=8;
		}else if(carnumber==11){
			m=11;
		}
		
		return m;
		
		
	}
	
		

}
