/*
 * Runs the level-selection screen. Touches from btnColliders reach processButtonsUp and
 * processButtonsDown, which match the touched collider's name or tag to swap the active panels.
 * They save the chosen world in PlayerPrefs "playerworld" and keep the difficulty, world and level
 * in static fields, then load a game scene. Lock state comes from CommonFunc's game dictionary
 * under keys such as "SMlevel3locked", and the set*level methods redraw the lock icons from it. A
 * locked level opens asklevelPop, and after a rewarded video unlockLevelad clears the key; big
 * city levels are gated by money instead.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour {
	
	
	/// <summary>
	/// Filled by setMoney with the saved player money.
	/// </summary>
	public TextMesh txtMoney;
	/// <summary>
	/// Shows the tripled price followed by " $" when a big city level costs more than the saved
	/// money.
	/// </summary>
	public TextMesh minMoney;
	/// <summary>
	/// Start subscribes each entry to both touch handlers; a collider not listed here never reaches
	/// them.
	/// </summary>
	public ObserverCollider[] btnColliders;
	
	//매뉴얼 선택 레벨
	public static int selectedlevel;
	//레이싱 게임모드 난이도
	public static int selectedDiff;
	
	//스턴트 게임모드 월드
	public static int selectedworld;
	
	//레이싱비기너 레벨들
	public GameObject[] Rblevel;
	//레이싱인터 레벨들들 
	public GameObject[] rilevel;
	//레이스 타임 비기 레벨
	public GameObject[] rtblevel;
	//레이스타임 인터 레벨
	public GameObject[] rtilevel;
	//레이스타임 엑스퍼트 레벨
	public GameObject[] rtelevel;
	
	//스턴트maina  레벨
	public GameObject[] smlevels;
	
	//bigcity mania 레벨	
	public GameObject[] bmlevels;
	
	//인더스카이 레벨	
	public GameObject[] islevel;
	
	
	//스턴트mania 차	
	public GameObject[] smcars;
	
	//bigcity 차	
	public GameObject[] bmcars;
	
	

	
	/// <summary>
	/// Root panel listing the worlds; every world panel's back button reactivates it.
	/// </summary>
	public GameObject worlds;
	
	/// <summary>
	/// Racing difficulty panel; btnrwbig and btnrwinter hide it and open rwbig or rwinter, whose
	/// back buttons return here.
	/// </summary>
	public GameObject rwdiff;
	public GameObject rwbig;
	public GameObject rwinter;
	
	public GameObject smworld;
	public GameObject inslevel;
	public GameObject bmworld;
	public GameObject rtbig;
	public GameObject rtinter;
	public GameObject rtexpert;
	public GameObject rtdiff;
	public GameObject smlevel;
	public GameObject smcar;
	public GameObject bmlevel;
	public GameObject bmcar;
	/// <summary>
	/// Page arrows of the two-page grids; opening a grid shows its next arrow, and each page flip
	/// shows the arrow leading back.
	/// </summary>
	public GameObject nextbmlp;
	public GameObject prevbmlp;
	public GameObject prevsmlp;
	public GameObject nextsmlp;
	
	
	/// <summary>
	/// First and second pages of the big city and stunt mania level grids, swapped by the next/prev
	/// arrows.
	/// </summary>
	public GameObject bmlfp;
	public GameObject bmlsp;
	public GameObject smlfp;
	public GameObject smlsp;
	
	/// <summary>
	/// Activated just before each Application.LoadLevel call, together with hiding alllevels.
	/// </summary>
	public GameObject popLoading;
	
	/// <summary>
	/// Container of the selection UI. Popups, the loading screen and the tips panel hide it;
	/// asktoall, whatbmtoall and unlockLevelad bring it back.
	/// </summary>
	public GameObject alllevels;
	
	//레벨 언락 확인 팝업
	public GameObject asklevelPop;
	
	//광고를 볼 수 없을때 
	public GameObject askFail;
	//레벨 잠금해제할 금액이 부족할때 
	public GameObject bmfail;	
	//비큐티우먼 설명 
	public GameObject wahtbm;
	
	//언락팝업에 돈표시
	private int unlocklevelmoney;
	
	
	
	//보유머니
	private float playermoney;

	/// <summary>
	/// Requests the AdMob ad as the component wakes, before Start wires the buttons.
	/// </summary>
	void Awake(){
		CommonFunc.showAdmob();
	}
	/// <summary>
	/// Wires the touch handlers and shows the saved money. When the saved music flag equals 1, it
	/// also adjusts the music0 audio source.
	/// </summary>
	void Start () {
		foreach (ObserverCollider btn in btnColliders) {
			btn.TouchDown += processButtonsDown;
			btn.TouchUp += processButtonsUp;
		}
		
		setMoney();
		//player preference에 ismusic 데이타 가가 1 이면 음악이 켜진거임
		
		
		if(PlayerPrefs.GetInt("ismusic")==1){
		
		// GameObject.Find returns null if no active object is named music0, so the .audio access
		// then throws.
		AudioSource mussrc = GameObject.Find("music0").audio; 
		
		  mussrc.volume=0.9f;
         
         // Places the music source at this component's position.
         mussrc.transform.position=new Vector3(gameObject.transform.position.x,gameObject.transform.position.y,gameObject.transform.position.z);
         
		
		}
	}

	void Update () {
	}
	/// <summary>
	/// Checks exact collider names first and tags after them in the same chain, so a collider whose
	/// name matches a button string is handled as that button whatever its tag. Level colliders are
	/// named by their number; int.Parse throws FormatException if a level-tagged collider has a
	/// non-numeric name.
	/// </summary>
	public void processButtonsUp(ObserverTouch hitinfo){
		string objname=hitinfo.TouchCollider.name;
		if (objname == "worldtomenu") {
				alllevels.SetActive(false);
			popLoading.SetActive(true);
			Application.LoadLevel("menu");
		}
		else if(objname=="btnYeslevel"){
			
			// When a rewarded video is available it is shown, and the unlock happens later, when
			// MainBasic's V4VC success callback calls unlockLevelad. Otherwise the failure popup
			// replaces asklevelPop.
			if (AdColony.IsV4VCAvailable ("YOUR_ADCOLONY_V4VC_ZONE_ID")){
  			  AdColony.ShowV4VC (false,"YOUR_ADCOLONY_V4VC_ZONE_ID");	
			}else{
				askFail.SetActive(true);
				asklevelPop.SetActive(false);
			}
		}
		else if(objname=="asktoall"){
			// Shared dismiss button: hides the ad-failure, money-failure and unlock popups and
			// restores the level UI.
			askFail.SetActive(false);
			bmfail.SetActive(false);
			asklevelPop.SetActive(false);
			alllevels.SetActive(true);
		}
		
		//레이싱 월드 
		else if(objname=="btnRacing"){
			// Saves the world that unlockLevelad branches on; it is stored before any level is
			// tapped.
			PlayerPrefs.SetString("playerworld","rw");
			worlds.SetActive(false);
			rwdiff.SetActive(true);
		}
		//레이싱 월드 난이도 선택 
		else if(objname=="rwdifftow"){
			rwdiff.SetActive(false);
			worlds.SetActive(true);
		}
		//레이싱 비기너 
		else if(objname=="btnrwbig"){
			// selectedDiff must be set before a level is tapped, because unlockLevelad uses it to
			// choose the key family; 0 is beginner and 1 is intermediate.
			selectedDiff = 0;
			setRBlevel();
			rwdiff.SetActive(false);		
			rwbig.SetActive(true);
			
		}
		//레이싱 인터
		else if(objname=="btnrwinter"){
			selectedDiff = 1;
			setRIlevel();
			rwdiff.SetActive(false);
			rwinter.SetActive(true);
		}
		//비기너 던전 월드로 	
		else if(objname=="rwbigtorwdiff"){
			rwbig.SetActive(false);
			rwdiff.SetActive(true);
		}
		else if(objname=="rwintertorwdiff"){
			rwinter.SetActive(false);
			rwdiff.SetActive(true);
		}
		//Racing 비기너 선택 
		else if(hitinfo.TouchCollider.tag=="rblevel"){
			// Example: a collider named "3" tagged rblevel sets selectedlevel 3 and reads
			// "RBlevel3locked". "yes" opens the unlock popup, and any other value loads
			// racingworld.
			selectedlevel = int.Parse(objname);
			//잠겨 있을때 
			if(CommonFunc.getGameDictionaryData("RBlevel"+selectedlevel.ToString()+"locked")=="yes"){
				//잠금 풀기 popup		
				asklevelPop.SetActive(true);
				alllevels.SetActive(false);
			}else{
				alllevels.SetActive(false);
				popLoading.SetActive(true);
				Application.LoadLevel("racingworld");
			}
		}else if(hitinfo.TouchCollider.tag=="rilevel"){
			selectedlevel = int.Parse(objname);
			//잠겨 있을때 
			if(CommonFunc.getGameDictionaryData("RIlevel"+selectedlevel.ToString()+"locked")=="yes"){
			}else{
				alllevels.SetActive(false);
				popLoading.SetActive(true);
				Application.LoadLevel("racingworld");
			}
		}
		//In the sky world
		else if(objname=="btnInsky"){
			// playerworld "ins" together with selectedworld 1 sends unlockLevelad to the ISlevel
			// keys.
			PlayerPrefs.SetString("playerworld","ins");
			selectedworld = 1;
			setISlevel();
			worlds.SetActive(false);
			inslevel.SetActive(true);
		}
		//In the sky world -> world
		else if(objname=="istow"){
			inslevel.SetActive(false);
			worlds.SetActive(true);
		}
		//InTheSky 비기너 레벨  
		else if(hitinfo.TouchCollider.tag=="islevel"){
			selectedlevel = int.Parse(objname);
			if(CommonFunc.getGameDictionaryData("ISlevel"+selectedlevel.ToString()+"locked")=="yes"){
				//잠금 풀기 popup		
				asklevelPop.SetActive(true);
				alllevels.SetActive(false);
			}else{
				alllevels.SetActive(false);
				popLoading.SetActive(true);
				Application.LoadLevel("inthesky");
			}
		}else if(objname=="btnRacetime"){
			// Race time shares playerworld "ins" with in-the-sky; selectedworld 0 makes
			// unlockLevelad use the RTB/RTI/RTE keys, chosen by selectedDiff.
			PlayerPrefs.SetString("playerworld","ins");
			selectedworld = 0;
			worlds.SetActive(false);
			rtdiff.SetActive(true);
		}
		//레이싱타임 난이도 선택 
		else if(objname=="rtdifftow"){
			rtdiff.SetActive(false);
			worlds.SetActive(true);
		}
		//레이스타임 던전 월드로
		else if(objname=="rtbigtortdiff"){
			rtbig.SetActive(false);
			rtdiff.SetActive(true);
		}
		else if(objname=="rtintertortdiff"){
			rtinter.SetActive(false);
			rtdiff.SetActive(true);
		}				
		else if(objname=="rtexperttortdiff"){
			rtexpert.SetActive(false);
			rtdiff.SetActive(true);
		}				
		//레이스타임 비기너
		else if(objname=="btnrtbig"){
			selectedDiff = 0;
			setRTBlevel();
			rtdiff.SetActive(false);
			rtbig.SetActive(true);
		}
		//레이스타임 인터 
		else if(objname=="btnrtinter"){
			selectedDiff = 1;
			setRTIlevel();
			rtdiff.SetActive(false);
			rtinter.SetActive(true);
		}
		//레이스타임 엑스퍼트 
		else if(objname=="btnrtexpert"){
			// 2 marks expert; only the race time branch of unlockLevelad reads this value.
			selectedDiff = 2;
			setRTElevel();
			rtdiff.SetActive(false);
			rtexpert.SetActive(true);
		}
		//레이스타임 비기너 
		else if(hitinfo.TouchCollider.tag=="rtblevel"){
			// Like in-the-sky levels, race time levels at all three difficulties load the inthesky
			// scene.
			selectedlevel = int.Parse(objname);
			if(CommonFunc.getGameDictionaryData("RTBlevel"+selectedlevel.ToString()+"locked")=="yes"){
				//잠금 풀기 popup		
				asklevelPop.SetActive(true);
				alllevels.SetActive(false);
			}else{
				alllevels.SetActive(false);
				popLoading.SetActive(true);
				Application.LoadLevel("inthesky");
			}
		}
		//레이스 타임 인
		else if(hitinfo.TouchCollider.tag=="rtilevel"){
			selectedlevel = int.Parse(objname);
			if(CommonFunc.getGameDictionaryData("RTIlevel"+selectedlevel.ToString()+"locked")=="yes"){
				//잠금 풀기 popup		
				asklevelPop.SetActive(true);
				alllevels.SetActive(false);
			}else{
				alllevels.SetActive(false);
				popLoading.SetActive(true);
				Application.LoadLevel("inthesky");
			}
		}
		//레이스 타임 엑
		else if(hitinfo.TouchCollider.tag=="rtelevel"){
			selectedlevel = int.Parse(objname);
			if(CommonFunc.getGameDictionaryData("RTElevel"+selectedlevel.ToString()+"locked")=="yes"){
				//잠금 풀기 popup		
				asklevelPop.SetActive(true);
				alllevels.SetActive(false);
			}else{
				alllevels.SetActive(false);
				popLoading.SetActive(true);
				Application.LoadLevel("inthesky");
			}
		}
		//스턴트mania
  		else if(objname=="btnSMworld"){
			// unlockLevelad's sm branch does not read selectedworld, so the 1 set here has no
			// effect on unlocking.
			PlayerPrefs.SetString("playerworld","sm");
			worlds.SetActive(false);
			smworld.SetActive(true);
			selectedworld = 1;
		}
		//스턴트mania world-> world
		else if(objname=="smwtow"){
			smworld.SetActive(false);
			worlds.SetActive(true);
		}
		//스턴트 마니아 levelpage
		else if(objname=="btnsmlevel"){
			// Lock icons are redrawn each time the page opens, so unlocks made since then show up.
			setSMlevel();
			smworld.SetActive(false);
			smlevel.SetActive(true);
			nextsmlp.SetActive(true);
		}
		
		
		
		//스턴트  마니아 cars
		
		else if(objname=="btnsmcars"){
			
			CommonFunc.showTurnAds();
			setSmcars();
			smworld.SetActive(false);
			smcar.SetActive(true);
			
		}
		//스턴트마니아 cars-> world
		else if(objname=="smctosmw"){
			smcar.SetActive(false);
			smworld.SetActive(true);
		}
		//스턴트마니아 level-> world
		else if(objname=="smltosmw"){
			smlevel.SetActive(false);
			smworld.SetActive(true);
		}
		//stuntmania level page
		else if(objname=="nextsmlp"){
			smlfp.SetActive(false);
			smlsp.SetActive(true);
			prevsmlp.SetActive(true);
		}else if(objname=="prevsmlp"){
			smlsp.SetActive(false);
			smlfp.SetActive(true);
			nextsmlp.SetActive(true);
		}
		//smleveltag
		else if(hitinfo.TouchCollider.tag=="smlevel"){
			 selectedlevel = int.Parse(objname);
			//잠겨 있을때 
			if(CommonFunc.getGameDictionaryData("SMlevel"+selectedlevel.ToString()+"locked")=="yes"){
				//잠금 풀기 popup		
				asklevelPop.SetActive(true);
				alllevels.SetActive(false);
			}else{
				alllevels.SetActive(false);
				popLoading.SetActive(true);
				Application.LoadLevel("stuntmania");
			}
		}
		//car 
		else  if(hitinfo.TouchCollider.tag=="smplayercar"){
			// The collider name is the car's index into smcars and the saved choice.
			// processButtonsDown already cleared the first four yesicons on touch down, so only
			// this car stays marked.
			int id = int.Parse(objname);
			PlayerPrefs.SetInt("smplayercar",id);
			smcars[id].transform.FindChild("yesicon").gameObject.SetActive(true);
		}
		
		
		//bigcity mania
		else if(objname=="btnBMworld"){
			CommonFunc.showTurnAds();
			PlayerPrefs.SetString("playerworld","bm");
			worlds.SetActive(false);
			bmworld.SetActive(true);
			selectedworld = 0;
		}
		//bigcity mania  world-> world
		else if(objname=="bmwtow"){
			bmworld.SetActive(false);
			worlds.SetActive(true);
		}
		//bigcity 마니아 levelpage
		else if(objname=="btnbmlevel"){
			// No lock redraw here; big city levels are checked against money when tapped.
			bmworld.SetActive(false);
			bmlevel.SetActive(true);
			nextbmlp.SetActive(true);
		}
		//bigcity 마니아 cars
		else if(objname=="btnbmcars"){
			setBmcars();
			bmworld.SetActive(false);
			bmcar.SetActive(true);
		}
		//bigcity 마니아 cars-> world
		else if(objname=="bmctobmw"){
			bmcar.SetActive(false);
			bmworld.SetActive(true);
		}
		//bigcity 마니아 level-> world
		else if(objname=="bmltobmw"){
			bmlevel.SetActive(false);
			bmworld.SetActive(true);
		}
		//bigcity mania level page
		else if(objname=="nextbmlp"){
			bmlfp.SetActive(false);
			bmlsp.SetActive(true);
			prevbmlp.SetActive(true);
			
		}else if(objname=="prevbmlp"){
			bmlsp.SetActive(false);
			bmlfp.SetActive(true);
			nextbmlp.SetActive(true);
		}
		//BigCity  music Mania level tag
		else if(hitinfo.TouchCollider.tag=="bmlevel"){
			 // selectedlevel also serves as the index into the big city price table.
			 selectedlevel = int.Parse(objname);
			//보유머니가 부족할때 
			int unlockmoney = getbmlevelmoney(selectedlevel);
			unlockmoney*=3;
			Debug.Log(playermoney);
			if(playermoney<unlockmoney){
			alllevels.SetActive(false);
			bmfail.SetActive(true);
			minMoney.text = unlockmoney.ToString()+" $";}
			else if(playermoney>=unlockmoney){
				alllevels.SetActive(false);
				popLoading.SetActive(true);
				Application.LoadLevel("stuntmania");
			}
		}
		//BigCity music mania car 
		else  if(hitinfo.TouchCollider.tag=="bmplayercar"){
			// Same selection rule as the stunt mania cars, stored under "bmplayercar".
			int id = int.Parse(objname);
			PlayerPrefs.SetInt("bmplayercar",id);
			bmcars[id].transform.FindChild("yesicon").gameObject.SetActive(true);
		}
		else if( objname == "btnTips" ){
		
			// Opens the tips panel; whatbmtoall closes it and restores the level UI.
			alllevels.SetActive(false);
			wahtbm.SetActive(true);
		}
		else if(objname=="whatbmtoall"){
			alllevels.SetActive(true);
			wahtbm.SetActive(false);
		}
		
		
	}
	/// <summary>
	/// Touch down on a car clears the yesicon of the first four entries of that world's car array
	/// before processButtonsUp marks the chosen car. An array shorter than four throws
	/// IndexOutOfRangeException.
	/// </summary>
	public void processButtonsDown(ObserverTouch hitinfo){
		//car 
		if(hitinfo.TouchCollider.tag=="smplayercar"){
			for(int i=0;i<4;i++){
				smcars[i].transform.FindChild("yesicon").gameObject.SetActive(false);
			}
		}else if(hitinfo.TouchCollider.tag=="bmplayercar"){
			for(int i=0;i<4;i++){
				bmcars[i].transform.FindChild("yesicon").gameObject.SetActive(false);
			}
		}
		
	}
	public void setMoney(){
		// PlayerPrefs.GetFloat returns 0 when the key is absent. playermoney is only assigned
		// here, so the big city check uses the value from the last call.
		playermoney = PlayerPrefs.GetFloat("playermoney");
		txtMoney.text = playermoney.ToString();
	}
	//bm자동차
	void setBmcars(){
		// PlayerPrefs.GetInt returns 0 when unset, so car 0 is marked by default. Only this icon
		// is switched on; the other cars' icons are left as they are.
		int bmpcar=PlayerPrefs.GetInt("bmplayercar");
		bmcars[bmpcar].transform.FindChild("yesicon").gameObject.SetActive(true);	
	}
	void setSmcars(){
		int smpcar=PlayerPrefs.GetInt("smplayercar");
		smcars[smpcar].transform.FindChild("yesicon").gameObject.SetActive(true);	
	}
	/// <summary>
	/// Redraws each beginner racing level button: key value "yes" shows the lock child and hides
	/// unlock, any other value does the reverse. The loop bound comes from CommonFunc and must not
	/// exceed Rblevel's length.
	/// </summary>
	void setRBlevel(){
		for(int i= 0;i<CommonFunc.totalRacingBeglevel;i++){
			if(CommonFunc.getGameDictionaryData("RBlevel"+i.ToString()+"locked")=="yes"){
				Rblevel[i].transform.FindChild("unlock").gameObject.SetActive(false);
				Rblevel[i].transform.FindChild("lock").gameObject.SetActive(true);
			}else{
				Rblevel[i].transform.FindChild("lock").gameObject.SetActive(false);
				Rblevel[i].transform.FindChild("unlock").gameObject.SetActive(true);
			}
		}
	}
	/// <summary>
	/// Same lock redraw as setRBlevel, using the RIlevel keys and rilevel.
	/// </summary>
	void setRIlevel(){
		for(int i= 0;i<CommonFunc.totalRacingInterlevel;i++){
			if(CommonFunc.getGameDictionaryData("RIlevel"+i.ToString()+"locked")=="yes"){
				rilevel[i].transform.FindChild("unlock").gameObject.SetActive(false);
				rilevel[i].transform.FindChild("lock").gameObject.SetActive(true);
			}else{
				rilevel[i].transform.FindChild("lock").gameObject.SetActive(false);
				rilevel[i].transform.FindChild("unlock").gameObject.SetActive(true);
			}
		}
	}
	//레이스타임 비기너
	void setRTBlevel(){
		// Same lock redraw, using the RTBlevel keys and rtblevel.
		for(int i= 0;i<CommonFunc.totalRacetimeBeglevel;i++){
			if(CommonFunc.getGameDictionaryData("RTBlevel"+i.ToString()+"locked")=="yes"){
				rtblevel[i].transform.FindChild("unlock").gameObject.SetActive(false);
				rtblevel[i].transform.FindChild("lock").gameObject.SetActive(true);
			}else{
				rtblevel[i].transform.FindChild("lock").gameObject.SetActive(false);
				rtblevel[i].transform.FindChild("unlock").gameObject.SetActive(true);
			}
		}
	}	
	//레이스타임 인터
	void setRTIlevel(){
		// Same lock redraw, using the RTIlevel keys and rtilevel.
		for(int i= 0;i<CommonFunc.totalRacetimeInterlevel;i++){
			if(CommonFunc.getGameDictionaryData("RTIlevel"+i.ToString()+"locked")=="yes"){
				rtilevel[i].transform.FindChild("unlock").gameObject.SetActive(false);
				rtilevel[i].transform.FindChild("lock").gameObject.SetActive(true);
			}else{
				rtilevel[i].transform.FindChild("lock").gameObject.SetActive(false);
				rtilevel[i].transform.FindChild("unlock").gameObject.SetActive(true);
			}
		}
	}	
	//레이스타임 엑스퍼트 
	void setRTElevel(){
		// Same lock redraw, using the RTElevel keys and rtelevel.
		for(int i= 0;i<CommonFunc.totalRacetimeExpertlevel;i++){
			if(CommonFunc.getGameDictionaryData("RTElevel"+i.ToString()+"locked")=="yes"){
				rtelevel[i].transform.FindChild("unlock").gameObject.SetActive(false);
				rtelevel[i].transform.FindChild("lock").gameObject.SetActive(true);
			}else{
				rtelevel[i].transform.FindChild("lock").gameObject.SetActive(false);
				rtelevel[i].transform.FindChild("unlock").gameObject.SetActive(true);
			}
		}
	}	
	//인더스카이 
	void setISlevel(){
		// Same lock redraw, using the ISlevel keys and islevel.
		for(int i= 0;i<CommonFunc.totalIntheSkylevel;i++){
			if(CommonFunc.getGameDictionaryData("ISlevel"+i.ToString()+"locked")=="yes"){
				islevel[i].transform.FindChild("unlock").gameObject.SetActive(false);
				islevel[i].transform.FindChild("lock").gameObject.SetActive(true);
			}else{
				islevel[i].transform.FindChild("lock").gameObject.SetActive(false);
				islevel[i].transform.FindChild("unlock").gameObject.SetActive(true);
			}
		}
	}	
	
	
	//스턴트mania 
	void setSMlevel(){
		// Same lock redraw, using the SMlevel keys and smlevels.
		for(int i= 0;i<CommonFunc.totalSMlevel;i++){
			if(CommonFunc.getGameDictionaryData("SMlevel"+i.ToString()+"locked")=="yes"){
				smlevels[i].transform.FindChild("unlock").gameObject.SetActive(false);
				smlevels[i].transform.FindChild("lock").gameObject.SetActive(true);
			}else{
				smlevels[i].transform.FindChild("lock").gameObject.SetActive(false);
				smlevels[i].transform.FindChild("unlock").gameObject.SetActive(true);
			}
		}
	}	
	
	//보상 광고로 레벨 언락 
	public void unlockLevelad(){
		// Works from the saved world and the static choices left by the last level tap. Example:
		// "ins", selectedworld 0, selectedDiff 2 and selectedlevel 4 set "RTElevel4locked" to "no"
		// and redraw the expert grid.
		string world = PlayerPrefs.GetString("playerworld");
		if(world=="rw"){
			// In the racing world only selectedDiff 0 has a key to clear; any other value goes
			// straight to closing the popup.
			if(selectedDiff==0){
				CommonFunc.changeGameDictionary("RBlevel"+selectedlevel.ToString()+"locked","no");
				setRBlevel();
			}			
		}else if(world=="ins"){
			//레이스타임
			if(selectedworld==0){
				if(selectedDiff==0){
					CommonFunc.changeGameDictionary("RTBlevel"+selectedlevel.ToString()+"locked","no");
					setRTBlevel();
				}else if(selectedDiff==1){
					CommonFunc.changeGameDictionary("RTIlevel"+selectedlevel.ToString()+"locked","no");
					setRTIlevel();
				}else if(selectedDiff==2){
					CommonFunc.changeGameDictionary("RTElevel"+selectedlevel.ToString()+"locked","no");
					setRTElevel();
				}
			}else if(selectedworld==1){
				CommonFunc.changeGameDictionary("ISlevel"+selectedlevel.ToString()+"locked","no");
				setISlevel();		
			}			
		}else if(world=="sm"){
			CommonFunc.changeGameDictionary("SMlevel"+selectedlevel.ToString()+"locked","no");
			setSMlevel();		
		}
		// Runs for every world, whether or not a key was changed.
		asklevelPop.SetActive(false);
		alllevels.SetActive(true);
	}
	//레이스 비기너 레벨 돈가져오기
	int  getUnlockRbmoney(int levelnumber){
		int rbmoney =0;
		switch(levelnumber){
			case 1 : rbmoney=250;
			break;
			case 2 : rbmoney=500;
			break;
			case 3 : rbmoney=600;
			break;
			case 4 : rbmoney=1000;
			break;
			case 5 : rbmoney=1500;
			break;
			case 6 : rbmoney=2000;
			break;
			case 7 : rbmoney=2500;
			break;
			case 8 : rbmoney=3000;
			break;
			case 9 : rbmoney=4000;
			break;
		}
		return rbmoney;
	}
	
	//레이스 인터 레벨 돈가져오기
	int  getUnlockRimoney(int levelnumber){
		int rbmoney =0;
		switch(levelnumber){
			case 1 : rbmoney=1000;
			break;
			case 2 : rbmoney=2000;
			break;
			case 3 : rbmoney=2500;
			break;
			case 4 : rbmoney=3500;
			break;
			case 5 : rbmoney=4000;
			break;
			case 6 : rbmoney=5000;
			break;
			case 7 : rbmoney=6000;
			break;
			case 8 : rbmoney=7000;
			break;
			case 9 : rbmoney=8000;
			break;
		}
		return rbmoney;
	}	
	
	
			
	//레이스 타임 비기너 레벨 돈
	int  getUnlockRTbmoney(int levelnumber){
		int unlockmoney =0;
		switch(levelnumber){
			case 1 : unlockmoney=200;
			break;
			case 2 : unlockmoney=300;
			break;
			case 3 : unlockmoney=350;
			break;
			case 4 : unlockmoney=400;
			break;
			case 5 : unlockmoney=500;
			break;
			case 6 : unlockmoney=800;
			break;
			case 7 : unlockmoney=1000;
			break;
			case 8 : unlockmoney=1500;
			break;
			case 9 : unlockmoney=2000;
			break;
		}
		return unlockmoney;
	}
		
	//레이스 타임 인터 레벨 돈
	int  getUnlockRTimoney(int levelnumber){
		int unlockmoney =0;
		switch(levelnumber){
			case 1 : unlockmoney=1000;
			break;
			case 2 : unlockmoney=1500;
			break;
			case 3 : unlockmoney=2000;
			break;
			case 4 : unlockmoney=2500;
			break;
			case 5 : unlockmoney=3000;
			break;
			case 6 : unlockmoney=4000;
			break;
			case 7 : unlockmoney=4500;
			break;
			case 8 : unlockmoney=5000;
			break;
			case 9 : unlockmoney=5000;
			break;
		}
		return unlockmoney;
	}
	//레이스 타임 엑스퍼트 돈
	int  getUnlockRTemoney(int levelnumber){
		int unlockmoney =0;
		switch(levelnumber){
			case 1 : unlockmoney=3000;
			break;
			case 2 : unlockmoney=4000;
			break;
			case 3 : unlockmoney=5000;
			break;
			case 4 : unlockmoney=6500;
			break;
			case 5 : unlockmoney=7000;
			break;
			case 6 : unlockmoney=7500;
			break;
			case 7 : unlockmoney=8500;
			break;
			case 8 : unlockmoney=9500;
			break;
			case 9 : unlockmoney=10500;
			break;
		}
		return unlockmoney;
	}
	//스카이월드 
	int  getUnlockISmoney(int levelnumber){
		int unlockmoney =0;
		switch(levelnumber){
			case 1 : unlockmoney=250;
			break;
			case 2 : unlockmoney=500;
			break;
			case 3 : unlockmoney=1000;
			break;
			case 4 : unlockmoney=2000;
			break;
			case 5 : unlockmoney=3000;
			break;
			case 6 : unlockmoney=4000;
			break;
			case 7 : unlockmoney=5000;
			break;
			case 8 : unlockmoney=6000;
			break;
			case 9 : unlockmoney=8000;
			break;
		}
		return unlockmoney;
	}
	//big city music  
	int  getbmlevelmoney(int levelnumber){
		int levelmoney =0;
		switch(levelnumber){
			case 0 : levelmoney=500;
			break;
			case 1 : levelmoney=700;
			break;
			case 2 : levelmoney=900;
			break;
			case 3 : levelmoney=1000;
			break;
			case 4 : levelmoney=2000;
			break;
			case 5 : levelmoney=3000;
			break;
			case 6 : levelmoney=4000;
			break;
			case 7 : levelmoney=5000;
			break;
			case 8 : levelmoney=10000;
			break;
			case 9 : levelmoney=20000;
			break;
			case 10 : levelmoney=50000;
			break;
		}
		return levelmoney;
	}
	
	//스턴트mania
	int  getUnlockSMmoney(int levelnumber){
		int unlockmoney =0;
		switch(levelnumber){
			case 1 : unlockmoney=2000;
			break;
			case 2 : unlockmoney=4000;
			break;
			case 3 : unlockmoney=6000;
			break;
			case 4 : unlockmoney=8000;
			break;
			case 5 : unlockmoney=11000;
			break;
			case 6 : unlockmoney=13000;
			break;
			case 7 : unlockmoney=17000;
			break;
			case 8 : unlockmoney=20000;
			break;
			case 9 : unlockmoney=22000;
			break;
			case 10 : unlockmoney=25000;
			break;
			case 11 : unlockmoney=30000;
			break;
			case 12 : unlockmoney=35000;
			break;
			case 13 : unlockmoney=40000;
			break;
			case 14 : unlockmoney=50000;
			break;
			case 15 : unlockmoney=65000;
			break;
			case 16 : unlockmoney=80000;
			break;
			case 17 : unlockmoney=100000;
			break;
			case 18 : unlockmoney=130000;
			break;
			case 19 : unlockmoney=170000;
			break;
			
			

		}
		return unlockmoney;
	}
	
}
