/*
 * Runs one level of the driving game. On load it switches on the saved player car, the selected
 * world and level objects, the saved drive control layout and the optional map camera, all chosen
 * from PlayerPrefs and the LevelSelection statics. Touches on the button colliders go to
 * processButtonsDown and processButtonsUp. These set the Car's input flags, spend stored nitro,
 * pause through Time.timeScale, or load another scene. In world 0 a countdown starts on the first
 * accelerate press, and Update calls levelFail when it drops below zero. levelFail and levelClear
 * freeze time and show a popup, and levelClear also pays money out of the per-level tables.
 */
using UnityEngine;

public class InTheSkyscript : MonoBehaviour {

	public GameObject snd;

	public Transform camgui;
	/// <summary>
	/// Indexed by LevelSelection.selectedworld; only worlds 0 and 1 get any further setup here.
	/// </summary>
	public GameObject[] worlds;

	/// <summary>
	/// rtdiff is indexed by selectedDiff, while rtbig, rtinter and rtexpert are indexed by
	/// selectedlevel for difficulties 0, 1 and 2.
	/// </summary>
	public GameObject[] rtdiff;
	public GameObject[] rtbig;
	public GameObject[] rtinter;
	public GameObject[] rtexpert;

	public GameObject[] intheskylevel;

	/// <summary>
	/// Indexed by playercarnumber, which is the saved car id for ids up to 7 and the getplayercar
	/// mapping for higher ids.
	/// </summary>
	public GameObject[] playercars;

	public GameObject[] controls;

	public ObserverCollider[] btnColliders;
	
	/// <summary>
	/// True while the world 0 countdown runs; processButtonsDown sets it on the first accelerate
	/// press, and Update clears it once time runs out.
	/// </summary>
	private bool isrun=false;

	public TextMesh levelnumber;

	public TextMesh totalMoney;
    public TextMesh earnMoney;
	
	public TextMesh snostext;
	public TextMesh nostext;
	public TextMesh timetxt;

	public TextMesh bonustxt;
	public TextMesh bnsmoneytxt;
	public TextMesh istotalmoney;
    public TextMesh isearnmoney;
	
	public GameObject levelfailPop;
	public GameObject isclearPop;
	public GameObject rtclearpop;
	public GameObject levelpausePop;
	public GameObject poploading;
	public GameObject popPlaytime;

	public GameObject ismapcamera;
	public GameObject rtmapcam;
	
	public GameObject time;
	public GameObject bnsobject;
		
	private Car objcar;
	private int playercarnumber;
	
	private float playermoney;
	/// <summary>
	/// Seconds left, taken from a getRT*time table in Start and lowered every frame in Update.
	/// </summary>
	private float rttime;
	
	private int playerCar;
	/// <summary>
	/// The nitro counts are read from PlayerPrefs in Start and written back each time one is spent.
	/// </summary>
	private int nos=0;
	private int snos=0;
	
	/// <summary>
	/// Grows by 500 on each addBonus call and is paid out only when a world 1 level is cleared.
	/// </summary>
	private int bnsMoney=0;
	
	/// <summary>
	/// Lets the countdown start only once per scene load, even if accelerate is pressed again.
	/// </summary>
	private bool isstart=true;
    
    void Awake () {
		
		CommonFunc.hideAdmob();
		
		playerCar=PlayerPrefs.GetInt ("sfplayercar");
		// Ids 0 to 7 index playercars directly; higher ids are remapped, for example a saved id of
		// 8 enables playercars[10].
		if(playerCar<=7)
		{
			playercarnumber=PlayerPrefs.GetInt ("sfplayercar");
			playercars[playercarnumber].SetActive (true);
		}
		else
		{
			playercarnumber=getplayercar(playerCar);
			playercars[playercarnumber].SetActive (true);
		}
		
		if(PlayerPrefs.GetInt ("ismusic")==1)
		{
			// The music source is moved to the GUI camera position. It plays louder (0.9) when car
			// sound is off, and quieter (0.6) with the car sound object enabled when it is on.
			AudioSource aud=GameObject.Find ("music0").audio;
			aud.transform.position=new Vector3(camgui.position.x,camgui.position.y,camgui.position.z);
			if(PlayerPrefs.GetInt ("carsnd")==1)
			{
				aud.volume=0.6f;
				snd.SetActive (true);
			}
			else if(PlayerPrefs.GetInt ("carsnd")==0)
			{
				aud.volume=0.9f;
			}


		}
		
		
	}
	
	// Use this for initialization
	void Start () {
        
		nos=PlayerPrefs.GetInt("nitro");
		snos=PlayerPrefs.GetInt("snitro");
		
		playermoney=PlayerPrefs.GetFloat("playermoney");
		
		foreach(ObserverCollider col in btnColliders)
		{
			col.TouchDown += new ObserverColliderTouchEventHandler (this.processButtonsDown);
			col.TouchUp += new ObserverColliderTouchEventHandler (this.processButtonsUp);
		}
		
		// The world, difficulty and level indexes all come from statics set before this scene
		// loads, so they must be in range for these arrays.
		worlds[LevelSelection.selectedworld].SetActive (true);
		
		if(LevelSelection.selectedworld==0)
		{
			// In world 0 the difficulty picks both the time table and the level object set; for
			// example, difficulty 1 with level 4 gives 68 seconds and rtinter[4].
			time.SetActive (true);
			rtdiff[LevelSelection.selectedDiff].SetActive (true);
			if(LevelSelection.selectedDiff==0)
			{
				timetxt.text=getRTbtime(LevelSelection.selectedlevel).ToString();
				rttime=getRTbtime(LevelSelection.selectedlevel);
				rtbig[LevelSelection.selectedlevel].SetActive (true);

			}
			else if(LevelSelection.selectedDiff==1)
			{
				timetxt.text=getRTitime(LevelSelection.selectedlevel).ToString();
				rttime=getRTitime(LevelSelection.selectedlevel);
				rtinter[LevelSelection.selectedlevel].SetActive (true);		
			}
			else if(LevelSelection.selectedDiff==2)
			{
				timetxt.text=getRTetime(LevelSelection.selectedlevel).ToString();
				rttime=getRTetime(LevelSelection.selectedlevel);
				rtexpert[LevelSelection.selectedlevel].SetActive (true);
			}
		}
		else if(LevelSelection.selectedworld==1)
		{
			bnsobject.SetActive (true);
			intheskylevel[LevelSelection.selectedlevel].SetActive (true);
		}
		
		popPlaytime.SetActive (true);
		
		// The saved drivecontrol value is used directly as an index into controls.
		controls[PlayerPrefs.GetInt("drivecontrol")].SetActive (true);
		
		// Any count above 10 is shown as "10+" rather than the exact number.
		if(snos>10)
		{
			snostext.text="10+";
		}else
		{
			snostext.text=snos.ToString();
		}
		
		if(nos>10)
		{
			nostext.text="10+";
		}else{
			nostext.text=nos.ToString();
		}
		
		// GameObject.Find returns only active objects, so this lookup depends on Awake having
		// already activated the car named "Player" plus the same index.
		objcar=GameObject.Find("Player"+playercarnumber).GetComponent<Car>();
		
		if(PlayerPrefs.GetInt ("mapcam")==1)
		{
			if(LevelSelection.selectedworld==0)
			{
			    rtmapcam.SetActive (true);	
			}
			else if(LevelSelection.selectedworld==1)
			{
				ismapcamera.SetActive (true);
			}
			
		}else {
			rtmapcam.SetActive (false);
			ismapcamera.SetActive (false);
		}
		
		
		// Shown as a 1-based number, so selectedlevel 0 displays "1".
		levelnumber.text=(LevelSelection.selectedlevel+1).ToString();
		
		bonustxt.text="0$";
			
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if(isrun)
		{
			// Time.deltaTime is scaled by Time.timeScale, so the countdown stops while pause, fail
			// or clear sets the scale to 0.
			rttime-=Time.deltaTime;
			// "f0" rounds to whole seconds; 39.6 seconds left shows as "40".
			timetxt.text=rttime.ToString("f0");
			// Clearing isrun right after the call stops levelFail from firing again on later
			// frames.
			if(rttime<0)
			{
				levelFail();
				isrun=false;
			}
		}
		
	}
	
	/// <summary>
	/// Dispatches on the name of the touched collider; releases clear the car's drive flags, and
	/// the menu buttons act on release.
	/// </summary>
	public void processButtonsUp(ObserverTouch hitinfo){


		
		string btnname=hitinfo.TouchCollider.name;
		if(btnname=="btnAcce")
		{
			// Letting go of the gas sets the car to idle with zero motor input.
			objcar.isAccelerate=false;
            objcar.ideal = true;
			objcar.motorInput = 0.0f;
		
		}
		else if(btnname=="btnBreak")
		{
			
			objcar.backidel=true;
            objcar.isBrake=false;
			objcar.motorInput = 0.0f;

		}
		else if(btnname=="btnPause")
		{
			rtmapcam.SetActive(false);
			ismapcamera.SetActive(false);
		
			// A time scale of 0 stops both the countdown and physics until pausetoplay sets it
			// back to 1.
			Time.timeScale=0;
			popPlaytime.SetActive(false);
			levelpausePop.SetActive(true);
											
		
		}
		else if(btnname=="btnLeft")
		{
			objcar.isTurnLeft=false;

		}
		else if (btnname=="btnRight")
		{
			objcar.isTurnRight=false;
					
		}
		else if(btnname=="btnnos")
		{
			// Nitro fires on release and only while stock remains; the new count is saved at once,
			// so it stays spent even if the level is restarted.
			if(nos>0)
			{
				objcar.nosStart();
				nos--;
				PlayerPrefs.SetInt ("nitro",nos);
				if(nos>10)
				{
					nostext.text="10+";
				}else
				{
					nostext.text=nos.ToString();
				}
			
			}
		}
		else if(btnname=="btnsnos")
		{
			if(snos>0)
			{
				objcar.snos();
				snos--;
				PlayerPrefs.SetInt ("snitro",snos);
			
				if(snos>10)
				{
					snostext.text="10+";
				}else
				{
					snostext.text=snos.ToString();
				}
			}
		}
		else if (btnname=="btnNextlevel")
		{
			Time.timeScale=1.0f;
			isclearPop.SetActive(false);
			rtclearpop.SetActive(false);
			poploading.SetActive(true);
			
			// Levels wrap after index 9 back to 0, in line with the ten entries in each table; the
			// reloaded scene builds itself again from the statics.
			if(LevelSelection.selectedlevel==9)
			{
				LevelSelection.selectedlevel=0;
			}else
			{
			LevelSelection.selectedlevel++;
			}
			
			Application.LoadLevel("inthesky");
			
		}
		else if (btnname=="btnRestartlevel")
		{
		
			// Time.timeScale is global and survives scene loads, so it is reset to 1 before any
			// load; otherwise the new scene would start frozen.
			Time.timeScale=1.0f;
			levelfailPop.SetActive(false);
			levelpausePop.SetActive(false);
			isclearPop.SetActive(false);
			rtclearpop.SetActive(false);
			poploading.SetActive(true);
			
			Application.LoadLevel("inthesky");
		
		}
		else if (btnname=="btnHome")
		{
			Time.timeScale=1.0f;
			levelfailPop.SetActive(false);
			levelpausePop.SetActive(false);
			isclearPop.SetActive(false);
			rtclearpop.SetActive(false);
			poploading.SetActive(true);
			
			Application.LoadLevel("menu");
		}
		else if (btnname=="btnWorld")
		{
			Time.timeScale=1.0f;
			levelfailPop.SetActive(false);
			levelpausePop.SetActive(false);
			isclearPop.SetActive(false);
			rtclearpop.SetActive(false);
			poploading.SetActive(true);
			
			Application.LoadLevel("levelselection");
		}
		else if (btnname=="pausetoplay")
		{

			// Resuming restores the map camera using the same rule as Start.
			if(PlayerPrefs.GetInt ("mapcam")==1)
			{
				
			     if(LevelSelection.selectedworld==0)
			     {
			        rtmapcam.SetActive(true);	
			     }
				 else if(LevelSelection.selectedworld==1)
				 {
					 ismapcamera.SetActive(true);
				 }
			}
			
			levelpausePop.SetActive(false);
			popPlaytime.SetActive(true);
			
			Time.timeScale=1.0f;
			
		}

	}
	
	public void processButtonsDown(ObserverTouch hitinfo){
		
		
		string btnname=hitinfo.TouchCollider.name;

		if(btnname=="btnAcce")
		{
			// Only world 0 is timed, and the timer starts on the first gas press rather than when
			// the scene loads.
			if(LevelSelection.selectedworld==0)
			{
				if(isstart)
				{
					isrun=true;
					isstart=false;
				}
				
			}
		
			// The check is for equality, so only a rigidbody frozen on exactly X or exactly Z is
			// released; any combined constraint flags are left in place.
			if(playercars[playercarnumber].transform.rigidbody.constraints==RigidbodyConstraints.FreezePositionX||playercars[playercarnumber].transform.rigidbody.constraints==RigidbodyConstraints.FreezePositionZ)
			{
					
				playercars[playercarnumber].transform.rigidbody.constraints=RigidbodyConstraints.None;
					
			}
			
			objcar.isAccelerate=true;
            objcar.ideal = false;
            objcar.backidel = false;
            objcar.isBrake = false;

		}
		else if(btnname=="btnBreak")
		{
			
			
			if(playercars[playercarnumber].transform.rigidbody.constraints==RigidbodyConstraints.FreezePositionX||playercars[playercarnumber].transform.rigidbody.constraints==RigidbodyConstraints.FreezePositionZ)
			{
					
				playercars[playercarnumber].transform.rigidbody.constraints=RigidbodyConstraints.None;
					
			}

			// Braking clears accelerate so the two inputs are never set together.
			objcar.isBrake=true;
            objcar.backidel = false;
			objcar.isAccelerate=false;
			
			

		}
		else if(btnname=="btnLeft")//좌버튼
		{
			// Left and right are exclusive; pressing one clears the other.
			objcar.isTurnLeft=true;
			objcar.isTurnRight=false;

		}
		else if (btnname=="btnRight")//우버튼
		{
			objcar.isTurnRight=true;
			objcar.isTurnLeft=false;
			
			
			
		}
	
	}
	
	/// <summary>
	/// Called by Update when time runs out and by trigger scripts in the level; it shows ads,
	/// silences the car, hides the map cameras and freezes time.
	/// </summary>
	public void  levelFail() {
		
		CommonFunc.showTurnAds();
		CommonFunc.showAdmob();
		
		snd.SetActive(false);

		rtmapcam.SetActive(false);
			ismapcamera.SetActive(false);
		
			Time.timeScale=0;
			popPlaytime.SetActive(false);
			levelfailPop.SetActive(true);
		
	}
	
	
	/// <summary>
	/// Pays out the table value for the current world, difficulty and level, saves the new total to
	/// PlayerPrefs and fills in the matching clear popup.
	/// </summary>
	public void levelClear()
	{
		
		CommonFunc.showTurnAds();
		CommonFunc.showAdmob();
		
		snd.SetActive(false);

		rtmapcam.SetActive(false);
		ismapcamera.SetActive(false);
	
		Time.timeScale = 0;
		popPlaytime.SetActive(false);
		
		if(LevelSelection.selectedworld==0)
		{
			
			if(LevelSelection.selectedDiff==0)
			{
				
				rtclearpop.SetActive(true);
				// For example, difficulty 0 with level 3 pays 650.
				int playerearn=getRTblevelClearMoney(LevelSelection.selectedlevel);
				
				// The key is built from the 1-based level number, such as "RTBlevel4locked" for
				// selectedlevel 3, and is set to "no".
				CommonFunc.changeGameDictionary("RTBlevel"+(LevelSelection.selectedlevel+1).ToString()+"locked","no");
				
				playermoney=playermoney+playerearn;
				PlayerPrefs.SetFloat ("playermoney",playermoney);
				
				// playerearnsf is a running total of earnings that is kept separate from
				// playermoney.
				PlayerPrefs.SetFloat("playerearnsf",PlayerPrefs.GetFloat("playerearnsf")+playerearn);
				
				earnMoney.text=playerearn.ToString();
				totalMoney.text=playermoney.ToString();
				
			}
			else if(LevelSelection.selectedDiff==1)
			{
				rtclearpop.SetActive(true);
				int playerearn=getRTilevelClearMoney(LevelSelection.selectedlevel);
				
				CommonFunc.changeGameDictionary("RTIlevel"+(LevelSelection.selectedlevel+1).ToString()+"locked","no");
				
				
				playermoney=playermoney+playerearn;
				PlayerPrefs.SetFloat ("playermoney",playermoney);
				
				PlayerPrefs.SetFloat("playerearnsf",PlayerPrefs.GetFloat("playerearnsf")+playerearn);
				
				earnMoney.text=playerearn.ToString();
				totalMoney.text=playermoney.ToString();
				
					
			}
			
			if(LevelSelection.selectedDiff==2)
			{
				rtclearpop.SetActive(true);
				int playerearn=getRTelevelClearMoney(LevelSelection.selectedlevel);
				
				CommonFunc.changeGameDictionary("RTElevel"+(LevelSelection.selectedlevel+1).ToString()+"locked","no");
				
				
				PlayerPrefs.SetFloat("playerearnsf",PlayerPrefs.GetFloat("playerearnsf")+playerearn);

				playermoney=playermoney+playerearn;
				PlayerPrefs.SetFloat ("playermoney",playermoney);
				earnMoney.text=playerearn.ToString();
				totalMoney.text=playermoney.ToString();
							
			}

		}
		else if(LevelSelection.selectedworld==1)
		{
			isclearPop.SetActive (true);
			int playerearn=getIslevelClearMoney(LevelSelection.selectedlevel);
			
			
			CommonFunc.changeGameDictionary("ISlevel"+(LevelSelection.selectedlevel+1).ToString()+"locked","no");
			
			PlayerPrefs.SetFloat("playerearnsf",PlayerPrefs.GetFloat("playerearnsf")+playerearn);

			// Bonus money goes into playermoney but not into playerearnsf; for example, level 2
			// with two bonuses adds 2000 to the total and 1000 to playerearnsf.
			playermoney=playermoney+playerearn+bnsMoney;
			
			PlayerPrefs.SetFloat ("playermoney",playermoney);
			bnsmoneytxt.text=bnsMoney.ToString();
			isearnmoney.text=playerearn.ToString();
			istotalmoney.text=playermoney.ToString();
			
		}
		
		
	}
	
	
	/// <summary>
	/// Called by trigger scripts; each call adds a fixed 500 and refreshes the on-screen bonus
	/// text.
	/// </summary>
	public void addBonus()
	{
		bnsMoney=bnsMoney+500;
		bonustxt.text=bnsMoney.ToString()+"$";
	}
	
	/// <summary>
	/// Clear rewards for world 1 levels 0 to 9; any other index falls through the switch and
	/// returns 0.
	/// </summary>
	private int getIslevelClearMoney(int levelnumber)
	{
		int money=0;
		
		switch(levelnumber)
		{
		case 0:  money=250;
			break;
		case 1:  money=500;
			break;
		case 2:  money=1000;
			break;
		case 3:  money=2000;
			break;
		case 4:  money=4000;
				break;
		case 5:  money=6000;
				break;
		case 6:  money=8000;
				break;			
		case 7:  money=10000;
				break;
		case 8:  money=12000;
				break;
		case 9:  money=15000;
				break;					
		}

		return money;	
	}
	
	/// <summary>
	/// Difficulty 0 rewards; rtbig and this table must have matching level order.
	/// </summary>
	private int getRTblevelClearMoney(int levelnumber)
	{
		int rtbmoney=0;
		
		switch(levelnumber)
		{
		case 0: rtbmoney=200;
			break;
		case 1: rtbmoney=350;
			break;
		case 2: rtbmoney=500;
			break;			
		case 3: rtbmoney=650;
			break;
		case 4: rtbmoney=800;	
			break;
		case 5: rtbmoney=1000;	
			break;
		case 6: rtbmoney=1500;	
			break;
		case 7: rtbmoney=2000;	
			break;
		case 8: rtbmoney=3000;	
			break;
		case 9: rtbmoney=4000;
			break;
				
		}
		return rtbmoney;	
	}
	
	private int getRTilevelClearMoney(int levelnumber)
	{
		int rtimoney=0;
		
		switch(levelnumber)
		{
		case 0: rtimoney=1000;
			break;
		case 1: rtimoney=2000;
			break;
		case 2: rtimoney=3000;			
			break;
		case 3: rtimoney=4000;
			break;
		case 4: rtimoney=5000;	
			break;
		case 5: rtimoney=6000;	
			break;
		case 6: rtimoney=7000;	
			break;
		case 7: rtimoney=8000;	
			break;
		case 8: rtimoney=9000;	
			break;
		case 9: rtimoney=10000;
				break;		
		}
		return rtimoney;	
	}
	
	private int getRTelevelClearMoney(int levelnumber)
	{
		int rtemoney=0;
		
		switch(levelnumber)
		{
		case 0: rtemoney=5000;
			break;
		case 1: rtemoney=6000;
			break;
		case 2: rtemoney=8000;						
			break;	
		case 3: rtemoney=10000;
			break;
		case 4: rtemoney=12000;	
			break;
		case 5: rtemoney=13000;
			break;
		case 6: rtemoney=14000;
			break;
		case 7: rtemoney=16000;	
			break;
		case 8: rtemoney=18000;	
			break;
		case 9: rtemoney=20000;	
			break;
					
		}
		return rtemoney;	
	}
	
	/// <summary>
	/// Countdown seconds for difficulty 0; a level outside 0 to 9 returns 0, which fails the level
	/// on the first frame after accelerate is pressed.
	/// </summary>
	private int getRTbtime(int levelnumber)
	{
		int rtbtime=0;
		
		switch(levelnumber)
		{
		case 0: rtbtime=40;
			break;
		case 1: rtbtime=72;
			break;
		case 2: rtbtime=55;
			break;		
		case 3: rtbtime=52;
			break;
		case 4: rtbtime=42;
			break;
		case 5: rtbtime=45;
			break;
		case 6: rtbtime=122;
			break;
		case 7: rtbtime=65;
			break;
		case 8: rtbtime=45;
			break;
		case 9: rtbtime=55;
			break;
		}
		
		return rtbtime;
	}
	
	private int getRTitime(int levelnumber)
	{
		int rtitime=0;
		
		switch(levelnumber)
		{
		case 0: rtitime=62;
			break;
		case 1: rtitime=58;
			break;
		case 2: rtitime=42;
			break;		
		case 3: rtitime=52;
			break;
		case 4: rtitime=68;
			break;
		case 5: rtitime=48;
			break;
		case 6: rtitime=54;
			break;
		case 7: rtitime=54;
			break;
		case 8: rtitime=78;
			break;
		case 9: rtitime=70;
			break;
		}
		
		return rtitime;
	}
	
	private int getRTetime(int levelnumber)
	{
		int rtetime=0;
		
		switch(levelnumber)
		{
		case 0: rtetime=44;
			break;
		case 1: rtetime=43;
			break;
		case 2: rtetime=56;
			break;		
		case 3: rtetime=52;
			break;
		case 4: rtetime=98;
			break;
		case 5: rtetime=53;
			break;
		case 6: rtetime=53;
			break;
		case 7: rtetime=68;
			break;
		case 8: rtetime=55;
			break;
		case 9: rtetime=74;
			break;
				
		}
		
		return rtetime;	
	}
	
	/// <summary>
	/// Maps saved car ids to playercars indexes: 8 to 10, 9 to 9, 10 to 8 and 11 to 11; any other
	/// value gives 0.
	/// </summary>
	private int getplayercar(int carnumber)
	{
		int playercar=0;
		
		if(carnumber==8)
		{
			playercar=10;
		}
		else if(carnumber==9)
		{
			playercar=9;	
		}
		else if(carnumber==10)
		{
			playercar=8;
		}
		else if(carnumber==11)
		{
			playercar=11;	
		}
		
		return playercar;
	}
	
	
}
