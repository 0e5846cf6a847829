/*
 * Runs the main menu of a driving game. Awake activates Play Games, and Start shows ads, signs in
 * when online, writes default PlayerPrefs, starts the shared music and colours the settings
 * labels. Every touch comes from ObserverCollider events and is routed by collider name:
 * processButtonsDown hides car models on press, and processButtonsUp opens popups, buys items or
 * shows the next car through gotoGarage. Money, nitro counts, the chosen car and all settings are
 * kept in PlayerPrefs; playermoney, nitrobal and snitrobal are cached copies that each purchase
 * branch updates together with the saved value.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;
using UnityEngine.SocialPlatforms.Impl;



public class SFMenu : MonoBehaviour
{
    public Transform camgui;
    /// <summary>
    /// Start subscribes both touch handlers on each collider, and the collider's name selects the
    /// branch that runs.
    /// </summary>
    public ObserverCollider[] btnColliders;
    /// <summary>
    /// Target point that this object is tweened to when the garage opens.
    /// </summary>
    public Transform carposition;
    /// <summary>
    /// Indexed by car number in gotoGarage, so it needs an entry for every index from 0 to 11 that
    /// the next/prev buttons can reach.
    /// </summary>
    public Material[] speedmat;
    /// <summary>
    /// Indexed by the saved drivecontrol value and by the parsed collider name; processButtonsDown
    /// clears the first four entries, so it needs at least four.
    /// </summary>
    public GameObject[] driveoption;
    /// <summary>
    /// Car models indexed by playercarnumber; processButtonsDown hides all of them and gotoGarage
    /// shows one.
    /// </summary>
    public GameObject[] Playercars;

    /// <summary>
    /// Indexed by the "music" pref, which cycles from 0 to 4, so at least five clips are needed.
    /// </summary>
    public AudioClip[] musics;
    /// <summary>
    /// Label pairs: 0/1 are music on/off, 2/3 are all sound on/off, and 4/5 are car sound off/on;
    /// the yellow label marks the current choice.
    /// </summary>
    public TextMesh[] musictext;

    /// <summary>
    /// Static, found in Start on the object named music0 and kept across scene loads by
    /// DontDestroyOnLoad, so it can still be playing when the menu loads again.
    /// </summary>
    public static AudioSource musicplay;
    public Transform homeposition;
    public GameObject matSpeed;
    public GameObject isDrivebtn;
    public GameObject carlockbtn;
    public GameObject popAdfail;

    public TextMesh carmoney;
    public TextMesh txtmoney;
    public TextMesh moreTxtmoney;
    public TextMesh nitroTxt;
    public TextMesh snitroTxt;
    public TextMesh txtEarnsf;
    public TextMesh txtTotalbal;
    public TextMesh garegetimeMoney;
    public TextMesh mapyes;
    public TextMesh mapno;

    public GameObject garagePop;
    public GameObject btngarege;
    public GameObject garagetohome;
    public GameObject morePop;
    public GameObject shopPop;
    public GameObject moneyPop;
    public GameObject onhomePop;
    public GameObject loadingPop;
    public GameObject driveoptionPop;
    public GameObject nosFail;
    public GameObject allbtns;
    public GameObject caraskPop;
    public GameObject infopop;
   

    /// <summary>
    /// Cached balance; purchase branches subtract from it and then write it back to the
    /// "playermoney" pref.
    /// </summary>
    private float playermoney;
    /// <summary>
    /// Car shown in the garage, loaded from "sfplayercar" when the garage opens and kept between 0
    /// and 11 by the next/prev bounds.
    /// </summary>
    private int playercarnumber;
    private int nitrobal;
    private int snitrobal;
    private int qoutesnumber;
    private int vanumber;

    public static int sfplayercar;



	/// <summary>
	/// Leaderboard identifiers, each passed to both ReportScore and ShowLeaderboardUI.
	/// </summary>
	string totalLead = "LEADERBOARD_TOTAL_ID";
	string totalEarn = "LEADERBOARD_EARN_ID";

    private void Awake()
    {

        PlayGamesPlatform.DebugLogEnabled = true;
        // Activate makes PlayGamesPlatform the Social.Active implementation, which the leaderboard
        // branches depend on when they cast Social.Active.
        PlayGamesPlatform.Activate();

        CommonFunc.showAdmob();
    }

    /// <summary>
    /// Order matters: musicplay must be found before it is positioned or played, and the pref
    /// defaults must be written before nitro, money and settings are read back.
    /// </summary>
    void Start()
    {
        CommonFunc.showTurnAds();



		// Sign-in is tried only when a connection is reported, and its result is only logged, so
		// the menu works the same either way.
		if (CommonFunc.CheckInternetConnection())
		{
			Social.localUser.Authenticate((bool success) => {
				if (success == true)
				{
					Debug.Log("Authentication successful");
					string userInfo = "Username: " + Social.localUser.userName +
						"\nUser ID: " + Social.localUser.id +
						"\nIsUnderage: " + Social.localUser.underage;
					Debug.Log(userInfo);
				}
				else
				{
					Debug.Log("Authentication failed");
				}
			});
		}





        // Needs an object named music0 with an AudioSource in the scene, or every later use of
        // musicplay fails.
        musicplay = GameObject.Find("music0").audio;

        garagePop.SetActive(false);
        onhomePop.SetActive(true);
        btngarege.SetActive(true);
        garagetohome.SetActive(false);


        // Both events are wired up, because the press hides car models and the release shows the
        // next one.
        foreach (ObserverCollider btn in btnColliders)
        {
            btn.TouchDown += new ObserverColliderTouchEventHandler(processButtonsDown);
            btn.TouchUp +=new ObserverColliderTouchEventHandler(processButtonsUp);
        }

        // Each default is written only when its key is missing, so saved progress is kept; a new
        // player starts with 100 money, 3 nitro, 3 snitro, and music and all sounds on.
        if (!PlayerPrefs.HasKey("sfplayercar"))
        {
            PlayerPrefs.SetInt("sfplayercar", 0);
        }
        if (!PlayerPrefs.HasKey("smplayercar"))
        {
            PlayerPrefs.SetInt("smplayercar", 0);
        }
        if (!PlayerPrefs.HasKey("bmplayercar"))
        {
            PlayerPrefs.SetInt("bmplayercar", 0);
        }
        if (!PlayerPrefs.HasKey("drivecontrol"))
        {
            PlayerPrefs.SetInt("drivecontrol", 0);
        }
        if (!PlayerPrefs.HasKey("playermoney"))
        {
            PlayerPrefs.SetFloat("playermoney", 100);
        }
        if (!PlayerPrefs.HasKey("nitro"))
        {
            PlayerPrefs.SetInt("nitro", 3);
        }
        if (!PlayerPrefs.HasKey("snitro"))
        {
            PlayerPrefs.SetInt("snitro", 3);
        }
        if (!PlayerPrefs.HasKey("playerearnsf"))
        {
            PlayerPrefs.SetFloat("playerearnsf", 0);
        }
        if (!PlayerPrefs.HasKey("playerworld"))
        {
            PlayerPrefs.SetString("playerworld", "world");
        }
        if (!PlayerPrefs.HasKey("mapcam"))
        {
            PlayerPrefs.SetInt("mapcam", 0);
        }
        if (!PlayerPrefs.HasKey("music"))
        {
            PlayerPrefs.SetInt("music", 0);
        }
        if (!PlayerPrefs.HasKey("ismusic"))
        {
            PlayerPrefs.SetInt("ismusic", 1);
        }
        if (!PlayerPrefs.HasKey("carsnd"))
        {
            PlayerPrefs.SetInt("carsnd", 1);
        }
        if (!PlayerPrefs.HasKey("allsnd"))
        {
            PlayerPrefs.SetInt("allsnd", 1);
        }
     

        musicplay.transform.position = new Vector3(camgui.position.x, camgui.position.y, camgui.position.z);
        musicplay.volume = 0.9f;




        // setMusicStart leaves a track that is already playing alone, and setMusicPlay then
        // colours the labels from the prefs whether or not music started.
        setMusicStart();
        setMusicPlay();


        nitrobal = PlayerPrefs.GetInt("nitro");
        snitrobal = PlayerPrefs.GetInt("snitro");
        playermoney = PlayerPrefs.GetFloat("playermoney");
        // Money labels are filled from the saved pref, which was written above just before.
        setMoneytext();
        nitroTxt.text = nitrobal.ToString();
        snitroTxt.text = snitrobal.ToString();

        setMap();
        CommonFunc.savePlayerData();
        CommonFunc.getPlayerData();

    }


    /// <summary>
    /// The early return keeps a track carried over from an earlier scene from restarting; with
    /// music off, nothing plays.
    /// </summary>
    private void setMusicStart()
    {
        if (musicplay.isPlaying == true)
        {
            return;
        }
        else if (PlayerPrefs.GetInt("ismusic") == 1) {
            
            setMusic();
            DontDestroyOnLoad(musicplay);
        }
    }


    /// <summary>
    /// Applies the all-sound setting to AudioListener.volume and colours each label pair from its
    /// pref; a value other than 0 or 1 leaves that pair as it is.
    /// </summary>
    void setMusicPlay()
    {
        if (PlayerPrefs.GetInt("allsnd") == 0)
        {
            AudioListener.volume = 0;
            musictext[3].color = Color.yellow;
            musictext[2].color = Color.white;
            musictext[2].transform.FindChild("yes").gameObject.SetActive(false);
            musictext[3].transform.FindChild("no").gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("allsnd") == 1)
        {
            AudioListener.volume = 1;
            musictext[2].color = Color.yellow;
            musictext[3].color = Color.white;
            musictext[2].transform.FindChild("yes").gameObject.SetActive(true);
            musictext[3].transform.FindChild("no").gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt("carsnd") == 1)
        {
            musictext[5].color = Color.yellow;
            musictext[4].color = Color.white;

        }
        else if (PlayerPrefs.GetInt("carsnd") == 0)
        {
            musictext[4].color = Color.yellow;
            musictext[5].color = Color.white;
        }
        if (PlayerPrefs.GetInt("ismusic") == 1)
        {
            musictext[1].color = Color.white;
            musictext[0].color = Color.yellow;
        }
        else if (PlayerPrefs.GetInt("ismusic") == 0)
        {
            musictext[1].color = Color.yellow;
            musictext[0].color = Color.white;
        }
    }

    /// <summary>
    /// On Android the back key arrives as Escape and quits the app.
    /// </summary>
    void Update()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyUp(KeyCode.Escape))
                Application.Quit();
        }
    }



    /// <summary>
    /// Dispatches on the touched collider's name, and only the first matching branch runs. Drive
    /// option colliders are matched by tag, and that check comes after the name checks, so those
    /// colliders need integer names that match no name tested earlier.
    /// </summary>
    public void processButtonsUp(ObserverTouch hitinfo)
    {
        string hitbtn = hitinfo.TouchCollider.name;

        if (hitbtn == "btnWorld")
        {
            onhomePop.SetActive(false);
            loadingPop.SetActive(true);
            Application.LoadLevel("levelselection");
        }
        else if (hitbtn == "btnRate")
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.racinggame");
        }
        else if (hitbtn == "btnFb")
        {
            Application.OpenURL("https://www.facebook.com/exampleracinggame/");
        }
        else if (hitbtn == "musicyes")
        {
            // Each press moves to the next track, wrapping after the fifth; for example music 4
            // becomes 0. So pressing yes while music is already on also changes the track.
            PlayerPrefs.SetInt("ismusic", 1);
            int musicplayer = PlayerPrefs.GetInt("music");
            if (musicplayer < 4)
            {
                musicplayer++;
            }
            else
            {
                musicplayer = 0;
            }
            PlayerPrefs.SetInt("music", musicplayer);
            setMusic();
            DontDestroyOnLoad(musicplay);
        }
        else if (hitbtn == "musicno")
        {
            // Stops playback but keeps the track index, so the next yes moves on from it.
            PlayerPrefs.SetInt("ismusic", 0);
            musicplay.Stop();
            musictext[1].color = Color.yellow;
            musictext[0].color = Color.white;
        }
        else if (hitbtn == "sndcaryes")
        {
            PlayerPrefs.SetInt("carsnd", 1);
            musictext[5].color = Color.yellow;
            musictext[4].color = Color.white;
        }
        else if (hitbtn == "sndcarno")
        {
            PlayerPrefs.SetInt("carsnd", 0);
            musictext[4].color = Color.yellow;
            musictext[5].color = Color.white;
        }
        else if (hitbtn == "allsndyes")
        {
            PlayerPrefs.SetInt("allsnd", 1);
            AudioListener.volume = 1;
            musictext[2].color = Color.yellow;
            musictext[3].color = Color.white;
            musictext[2].transform.FindChild("yes").gameObject.SetActive(true);
            musictext[3].transform.FindChild("no").gameObject.SetActive(false);
        }
        else if (hitbtn == "allsndno")
        {
            // Volume 0 on AudioListener mutes every source in the scene, not only the music.
            AudioListener.volume = 0;
            PlayerPrefs.SetInt("allsnd", 0);
            musictext[3].color = Color.yellow;
            musictext[2].color = Color.white;
            musictext[2].transform.FindChild("yes").gameObject.SetActive(false);
            musictext[3].transform.FindChild("no").gameObject.SetActive(true);
        }
        else if (hitbtn == "mapyes")
        {
            // Only the pref and the label colours change here; setMap colours the yes/no labels.
            PlayerPrefs.SetInt("mapcam", 1);
            setMap();
        }
        else if (hitbtn == "mapno")
        {
            PlayerPrefs.SetInt("mapcam", 0);
            setMap();
        }

        else if (hitbtn == "btnGarage")
        {
            // processButtonsDown has already hidden every model, so gotoGarage leaves only the
            // saved car visible while the 2-second tween moves this object to carposition.
            garagePop.SetActive(true);
            btngarege.SetActive(false);
            garagetohome.SetActive(true);
            onhomePop.SetActive(false);
            playercarnumber = PlayerPrefs.GetInt("sfplayercar");
            iTween.MoveTo(this.gameObject, iTween.Hash("x", carposition.position.x, "y", carposition.position.y, "z", carposition.position.z, "time", 2, "easetype", iTween.EaseType.easeOutCubic));
        
            gotoGarage(playercarnumber);
        }
        else if (hitbtn == "btnnextcar")
        {
            // 11 is the last index priced by getCarmoney; at 11 the press is ignored, and
            // processButtonsDown makes the same check so the current car is not hidden.
            if (playercarnumber < 11)
            {
                playercarnumber++;
                gotoGarage(playercarnumber);
            }  
        }
        else if (hitbtn == "btnprevcar")
        {
            if (playercarnumber > 0)
            {
                playercarnumber--;
                gotoGarage(playercarnumber);
            }  
        }
        else if (hitbtn == "garagetohome")
        {
            // Reverses the garage branch: tweens back and restores the home popup and buttons.
            goHomeposition();
            onhomePop.SetActive(true);
            garagetohome.SetActive(false);
            btngarege.SetActive(true);
            garagePop.SetActive(false);


        }
        else if (hitbtn == "btnMore")
        {
            onhomePop.SetActive(false);
            morePop.SetActive(true);
        }
        else if (hitbtn == "moretohome")
        {
            morePop.SetActive(false);
            onhomePop.SetActive(true);
        }
        else if (hitbtn == "btnMoney")
        {
            onhomePop.SetActive(false);
            moneyPop.SetActive(true);
        }
        else if (hitbtn == "moneytohome")
        {
            moneyPop.SetActive(false);
            onhomePop.SetActive(true);
        }
        else if (hitbtn == "btnDrive")
        {
            morePop.SetActive(false);
            driveoptionPop.SetActive(true);
            // Marks the saved control option when the popup opens; the other ticks are not cleared
            // here.
            driveoption[PlayerPrefs.GetInt("drivecontrol")].transform.FindChild("yes").gameObject.SetActive(true);
           
        }
        else if (hitinfo.TouchCollider.tag == "drivecontrol")
        {
            // int.Parse throws if the name is not an integer. processButtonsDown already cleared
            // all four ticks on press, so after release only the chosen option is marked.
            int drivenumber = int.Parse(hitbtn);
            PlayerPrefs.SetInt("drivecontrol", drivenumber);
            driveoption[drivenumber].transform.FindChild("yes").gameObject.SetActive(true);

        }
        else if (hitbtn == "dotomore")
        {
            driveoptionPop.SetActive(false);
            morePop.SetActive(true);
        }
        else if (hitbtn == "nitro500")
        {
            // One nitro costs 500; for example 1200 money becomes 700 and nitro 3 becomes 4. The
            // pref and the label are updated before setMoneytext reads the pref again.
            if (playermoney >= 500)
            {
                playermoney = playermoney - 500;
                nitrobal = nitrobal + 1;
                PlayerPrefs.SetInt("nitro", nitrobal);
                nitroTxt.text = nitrobal.ToString();
                PlayerPrefs.SetFloat("playermoney", playermoney);
                setMoneytext();
            }
            else
            {
                // When there is too little money, the main buttons are hidden until nftomore
                // restores them.
                nosFail.SetActive(true);
                allbtns.SetActive(false);
            }
        }
        else if (hitbtn == "snitro1000")
        {
            // Same flow as nitro500 with a price of 1000 and the snitro pref.
            if (playermoney >= 1000)
            {
                playermoney = playermoney - 1000;
                snitrobal = snitrobal + 1;
                PlayerPrefs.SetInt("snitro", snitrobal);
                snitroTxt.text = snitrobal.ToString();
                PlayerPrefs.SetFloat("playermoney", playermoney);
                setMoneytext();
            }
            else
            {
                nosFail.SetActive(true);
                allbtns.SetActive(false);
            }
        }
        else if (hitbtn == "nftomore")
        {
            nosFail.SetActive(false);
            allbtns.SetActive(true);
        }
        else if (hitbtn == "btnCarlock")
        {
            // Only checks that the player can afford the car and opens the confirm popup; the
            // money is taken in btnYescar. For example car 3 needs 5000.
            int carval = getCarmoney(playercarnumber);
            Debug.Log(carval);
            if (playermoney >= carval)
            {
                allbtns.SetActive(false);
                caraskPop.SetActive(true);

            }
            else
            {
                allbtns.SetActive(false);
                nosFail.SetActive(true);
            }
            
        }
        else if (hitbtn == "btnDrivecar")
        {
            isDrivebtn.transform.FindChild("yescar").gameObject.SetActive(true);
            // Makes the car on view the one to drive by saving its index; the tick is shown at
            // once.
            PlayerPrefs.SetInt("sfplayercar", playercarnumber);
        }
        else if (hitbtn == "carasktogarage")
        {
            caraskPop.SetActive(false);
            allbtns.SetActive(true);
        }
        else if (hitbtn == "btnYescar")
        {
            // Reached from the confirm popup that btnCarlock opens only when the car is
            // affordable. For car 2 with 3000 money, 2500 is taken, leaving 500, and the
            // dictionary key PlayerCar2locked is set to "no".
            int carval = getCarmoney(playercarnumber);
            playermoney = playermoney - carval;
            PlayerPrefs.SetFloat("playermoney", playermoney);
            CommonFunc.changeGameDictionary("PlayerCar" + playercarnumber.ToString() + "locked", "no");

            // The bought car also becomes the selected car, so the lock check below shows the
            // drive button with its tick.
            PlayerPrefs.SetInt("sfplayercar", playercarnumber);

            setMoneytext();
            caraskPop.SetActive(false);
            allbtns.SetActive(true);
            // Reads the lock state again with the same rules as gotoGarage, so the lock button is
            // swapped for the drive button.
            if (CommonFunc.getGameDictionaryData("PlayerCar" + playercarnumber.ToString() + "locked") == "yes")
            {
                carlockbtn.SetActive(true);
                isDrivebtn.SetActive(false);
                carmoney.text = getCarmoney(playercarnumber).ToString();
            }
            else
            {
                isDrivebtn.SetActive(true);
                carlockbtn.SetActive(false);
                if (playercarnumber == PlayerPrefs.GetInt("sfplayercar"))
                {
                    isDrivebtn.transform.FindChild("yescar").gameObject.SetActive(true);

                }
                else
                {
                    isDrivebtn.transform.FindChild("yescar").gameObject.SetActive(false);
                }

            }

      }
        else if (hitbtn == "btnInfo")
        {
            allbtns.SetActive(false);
            infopop.SetActive(true);
        }
        else if (hitbtn == "infotoall")
        {
            infopop.SetActive(false);
            allbtns.SetActive(true);
        }
        else if (hitbtn == "btnMoregame")
        {
            CommonFunc.showTurnAds();
        }
        else if (hitbtn == "btnCasevideo")
        {
            // Shows a rewarded video when the zone has one ready; if not, it shows a failure popup
            // and hides the buttons until aftoall.
            if (AdColony.IsV4VCAvailable("ADCOLONY_ZONE_ID"))
            {
                AdColony.ShowV4VC(false, "ADCOLONY_ZONE_ID");

            }
            else
            {
                popAdfail.SetActive(true);
                allbtns.SetActive(false);

            }
        }
        else if (hitbtn == "aftoall")
            {
                popAdfail.SetActive(false);
                allbtns.SetActive(true);
           }
           else if (hitbtn == "btnLeadtotal")
           {
				// Posts the current saved balance before opening the board, so the board can
				// include the latest score; the cast depends on the Activate call in Awake.
				postTotal();
				((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(totalLead);
           }
           else if (hitbtn == "btnLeadearn")
           {
				// Same as the total board, but it posts the earnings pref.
				postEarn();
				((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(totalEarn);
           }
       
        }
       

    
    /// <summary>
    /// Runs on press, before processButtonsUp, and hides the shown models so the release can show
    /// just the next one; its bounds must match processButtonsUp.
    /// </summary>
    public void processButtonsDown(ObserverTouch hitinfo)
    {
        string hitbtn = hitinfo.TouchCollider.name;

        if (hitinfo.TouchCollider.tag == "drivecontrol")
        {
            for (int i = 0; i < 4; i++)
            {
                driveoption[i].transform.FindChild("yes").gameObject.SetActive(false);
            }
        }
        else if (hitbtn == "btnnextcar")
        {
            // Uses the same bound as the release branch, so nothing is hidden when no next car
            // will be shown.
            if (playercarnumber < 11)
            {
                for (int i = 0; i < Playercars.Length; i++)
                {
                    Playercars[i].SetActive(false);
                }
               }
        }
            else if (hitbtn == "btnprevcar")
            {
                if (playercarnumber > 0)
                {
                    for (int i = 0; i < Playercars.Length; i++)
                    {
                        Playercars[i].SetActive(false);
                    }
                }

            }
            else if (hitbtn == "btnGarage")
            {
                for (int i = 0; i < Playercars.Length; i++)
                {
                    Playercars[i].SetActive(false);
                }
            }
    }

    /// <summary>
    /// Expects the other models to be hidden already. A locked car shows the lock button and its
    /// price, and an unlocked car shows the drive button, ticked only when it is the saved
    /// "sfplayercar".
    /// </summary>
    void gotoGarage(int pnumber)
    {
        Playercars[pnumber].SetActive(true);
        if (CommonFunc.getGameDictionaryData("PlayerCar" + pnumber.ToString() + "locked") == "yes")
        {
            carlockbtn.SetActive(true);
            isDrivebtn.SetActive(false);
            carmoney.text = getCarmoney(pnumber).ToString();
        }
        else
        {
            isDrivebtn.SetActive(true);
            carlockbtn.SetActive(false);
            if (pnumber == PlayerPrefs.GetInt("sfplayercar"))
            {
                isDrivebtn.transform.FindChild("yescar").gameObject.SetActive(true);

            }else{
            isDrivebtn.transform.FindChild("yescar").gameObject.SetActive(false);
            }
            
        }
        // Changes the speed display material for the car on view, whether it is locked or not.
        matSpeed.renderer.material = speedmat[pnumber];
    }

    void goHomeposition()
    {
        // Tweens this object back over 2 seconds with the same easing used to reach the garage.
        iTween.MoveTo(this.gameObject, iTween.Hash("x", homeposition.position.x, "y", homeposition.position.y, "z", homeposition.position.z, "time", 2, "easetype", iTween.EaseType.easeOutCubic));
    }

    /// <summary>
    /// Price table by car index; for example car 8 costs 100000. Car 0 and any index outside 1 to
    /// 11 fall to default and cost 0.
    /// </summary>
    int getCarmoney(int carnumber)
    {
        int returnval=0;
        switch (carnumber)
        {
            case 1:
                returnval = 1500;
                break;
            case 2:
                returnval = 2500;
                break;
            case 3:
                returnval = 5000;
                break;
            case 4:
                returnval = 10000;
                break;
            case 5:
                returnval = 20000;
                break;
            case 6:
                returnval = 30000;
                break;
            case 7:
                returnval = 50000;
                break;
            case 8:
                returnval = 100000;
                break;
            case 9:
                returnval = 200000;
                break;
            case 10:
                returnval = 300000;
                break;
            case 11:
                returnval = 500000;
                break;
            default:
                break;
        }
        return returnval;
    }
    public void setMoneytext()
    {
        // Reads the saved pref, not the cached field, so callers must write PlayerPrefs first, as
        // the purchase branches do.
        float playmoney = PlayerPrefs.GetFloat("playermoney");
        txtmoney.text = playmoney.ToString();
        moreTxtmoney.text = playmoney.ToString();
        txtTotalbal.text = playmoney.ToString();
        txtEarnsf.text = PlayerPrefs.GetFloat("playerearnsf").ToString();
        garegetimeMoney.text=playmoney.ToString();
    }

    void setMap()
    {
        // The yellow label marks the current map setting; values other than 0 or 1 change nothing.
        if (PlayerPrefs.GetInt("mapcam") == 0)
        {
            mapno.color = Color.yellow;
            mapyes.color = Color.white;
           
        }
        else if (PlayerPrefs.GetInt("mapcam") == 1)
        {
            mapno.color = Color.white;
            mapyes.color = Color.yellow;
        }
        
    }

    void setMusic()
    {
        // Plays the clip at the saved track index and marks the music-on label.
        int musicin = PlayerPrefs.GetInt("music");
        musicplay.clip = musics[musicin];
        musicplay.Play();
        musictext[0].color = Color.yellow;
        musictext[1].color = Color.white;
    }
  

    private void nosFree()
    {
        // Adds three to the saved nitro count and updates its label.
        int nitroin = PlayerPrefs.GetInt("nitro")+3;
        PlayerPrefs.SetInt("nitro", nitroin);
        nitroTxt.text = nitroin.ToString();
    }
    public void Ad500()
    {
        // Reads the saved balance, adds 1000, and updates the cache, the pref and the labels
        // together.
        float amoney = PlayerPrefs.GetFloat("playermoney");
        playermoney = amoney + 1000;
        PlayerPrefs.SetFloat("playermoney",playermoney);
        setMoneytext();
    }






   public void postTotal() {

		// The float balance is truncated to a long for ReportScore; for example 1500.75 is posted
		// as 1500. The result is only logged.
		long lead = (long)PlayerPrefs.GetFloat("playermoney");


		Social.ReportScore(lead, totalLead, (bool success) => {
				if (success) {
					Debug.Log("sucessly report score");
				}
			});
    }
   public void postEarn() {
		// Same as postTotal, but it reports the saved "playerearnsf" total to the earnings board.
		long lead = (long)PlayerPrefs.GetFloat("playerearnsf");


		Social.ReportScore(lead, totalEarn, (bool success) => {
				if (success) {
					Debug.Log("sucessly report score");
				}
			});
    }

   
}
