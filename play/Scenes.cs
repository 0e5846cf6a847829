// The scenes that Application.LoadLevel names, laid out as the editor would have: the objects the
// scripts find by name or hold in their public fields, each script on the object the code implies,
// popups and pages hidden until their scripts show them. Each scene's buttons go to its scripts.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

static class Scenes
{
    /// <summary>
    /// Every ObserverCollider made during the current build, shown or hidden; each scene ends by
    /// handing the whole list to its script's btnColliders.
    /// </summary>
    static List<ObserverCollider> buttons;

    public static void Build(string scene)
    {
        // Fresh for each build, so a reload does not pass on the previous scene's buttons.
        buttons = new List<ObserverCollider>();
        switch (scene)
        {
            case "intro": IntroScene(); break;
            case "menu": MenuScene(); break;
            case "levelselection": LevelSelectionScene(); break;
            case "racingworld": RacingScene(); break;
            case "inthesky": SkyScene(); break;
            case "stuntmania": StuntScene(); break;
            case "GamePlay": break; // the code holds nothing of it
            // An unknown name is reported and no objects are made.
            default: Console.WriteLine("error: there is no scene " + scene); break;
        }
    }

    static void IntroScene()
    {
        // MainMenu sits on a trigger object, so that object also has a collider.
        MainMenu intro = Trigger("trigger").AddComponent<MainMenu>();
        intro.startsound = intro.gameObject.AddComponent<AudioSource>();
        intro.startsound.clip = new AudioClip { name = "startsound" };
        // taptoplay is built shown and, like every button, also lands in buttons.
        intro.tapstart = Button("taptoplay", null);
        intro.poploading = Hidden("poploading");
        Obj("aicar8").AddComponent<Collider>();
        MainSettings settings = Obj("settings").AddComponent<MainSettings>();
        settings.version = "1.0";
        settings.Android_appId = "ADCOLONY_APP_ID";
        settings.Android_zoneId1 = "ADCOLONY_ZONE_ID";
        settings.Android_zoneId2 = "ADCOLONY_ZONE_ID2";
        settings.Android_v4vcId = "YOUR_ADCOLONY_V4VC_ZONE_ID";
        Menu menu = Obj("gamemenu").AddComponent<Menu>();
        // The "game" button goes under gamemenu, the object that carries Menu.
        Button("game", menu.gameObject);
        // MainMenu and Menu get the same array holding both intro buttons, taptoplay and game.
        intro.btnColliders = menu.btnColliders = buttons.ToArray();
    }

    static void MenuScene()
    {
        SFMenu menu = Obj("Main Camera").AddComponent<SFMenu>();
        menu.camgui = Obj("camgui").transform;
        menu.homeposition = Obj("homeposition").transform;
        menu.carposition = Obj("carposition").transform;
        menu.carposition.position = new Vector3(10, 2, 5);
        Obj("music0").AddComponent<AudioSource>();
        // Five clips named track0 to track4, and as many speed materials as Playercars has cars.
        menu.musics = Enumerable.Range(0, 5).Select(i => new AudioClip { name = "track" + i }).ToArray();
        menu.speedmat = Enumerable.Range(0, 12).Select(i => new Material { name = "speed" + i }).ToArray();
        // car0 to car11, hidden at the root.
        menu.Playercars = Row("car", 12);

        // allbtns is shown; the pages under it are hidden as Page builds them, while btnGarage and
        // garagetohome sit directly under it and stay in view.
        GameObject all = menu.allbtns = Obj("allbtns");
        // The home page holds ten buttons.
        GameObject home = menu.onhomePop = Page("onhomePop", "btnWorld btnRate btnFb btnMore btnMoney btnInfo btnMoregame btnCasevideo btnLeadtotal btnLeadearn", all);
        menu.txtmoney = Text("txtmoney", home);
        menu.txtEarnsf = Text("txtEarnsf", home);
        menu.btngarege = Button("btnGarage", all);
        menu.garagetohome = Button("garagetohome", all);

        GameObject garage = menu.garagePop = Page("garagePop", "btnnextcar btnprevcar", all);
        menu.carlockbtn = Button("btnCarlock", garage);
        // carmoney is a child of the lock button, so it hides with it.
        menu.carmoney = Text("carmoney", menu.carlockbtn);
        menu.isDrivebtn = Button("btnDrivecar", garage);
        // A hidden mark under the drive button.
        Hidden("yescar", menu.isDrivebtn);
        menu.garegetimeMoney = Text("garegetimeMoney", garage);
        menu.matSpeed = Obj("matSpeed", garage);
        menu.matSpeed.AddComponent<Renderer>();

        GameObject more = menu.morePop = Page("morePop", "moretohome btnDrive", all);
        // The order fixes the indexes: 0 musicyes, 1 musicno, 2 allsndyes, 3 allsndno, 4 sndcarno,
        // 5 sndcaryes; each is a button carrying its own TextMesh.
        menu.musictext = new[] { Label("musicyes", more), Label("musicno", more), Label("allsndyes", more), Label("allsndno", more), Label("sndcarno", more), Label("sndcaryes", more) };
        // Only entries 2 and 3 get a hidden child, "yes" and "no".
        Hidden("yes", menu.musictext[2].gameObject);
        Hidden("no", menu.musictext[3].gameObject);
        menu.mapyes = Label("mapyes", more);
        menu.mapno = Label("mapno", more);
        menu.moreTxtmoney = Text("moreTxtmoney", more);
        // shopPop is built shown, so it comes into view as soon as morePop does.
        menu.shopPop = Obj("shopPop", more);
        Buttons(menu.shopPop, "nitro500 snitro1000");
        menu.nitroTxt = Text("nitroTxt", menu.shopPop);
        menu.snitroTxt = Text("snitroTxt", menu.shopPop);

        menu.moneyPop = Page("moneyPop", "moneytohome", all);
        menu.txtTotalbal = Text("txtTotalbal", menu.moneyPop);
        menu.driveoptionPop = Page("driveoptionPop", "dotomore", all);
        // Buttons "0" to "3" tagged drivecontrol, each with a hidden "yes"; four, the same as the
        // four control sets Controls builds in each play scene.
        menu.driveoption = Numbered(menu.driveoptionPop, 0, 4, "drivecontrol", "yes");

        // These popups hang at the root, outside allbtns.
        menu.nosFail = Page("nosFail", "nftomore");
        menu.caraskPop = Page("caraskPop", "btnYescar carasktogarage");
        menu.popAdfail = Page("popAdfail", "aftoall");
        menu.infopop = Page("infopop", "infotoall");
        menu.loadingPop = Hidden("loadingPop");
        // Includes buttons on hidden pages; Program reaches them only once they are active in the
        // hierarchy.
        menu.btnColliders = buttons.ToArray();
    }

    static void LevelSelectionScene()
    {
        LevelSelection select = Obj("Main Camera").AddComponent<LevelSelection>();
        GameObject all = select.alllevels = Obj("alllevels");
        select.txtMoney = Text("txtMoney", all);
        // worlds is shown and holds the world buttons; every page after it starts hidden.
        select.worlds = Obj("worlds", all);
        Buttons(select.worlds, "btnRacing btnInsky btnRacetime btnSMworld btnBMworld worldtomenu");

        select.rwdiff = Page("rwdiff", "btnrwbig btnrwinter rwdifftow", all);
        select.rwbig = Page("rwbig", "rwbigtorwdiff", all);
        // With totalRacingBeglevel at 10 this makes buttons "0" to "9" tagged rblevel, each with
        // hidden "lock" and "unlock" children; every level count here comes from CommonFunc, so
        // the rows follow any change there.
        select.Rblevel = Numbered(select.rwbig, 0, CommonFunc.totalRacingBeglevel, "rblevel", "lock", "unlock");
        select.rwinter = Page("rwinter", "rwintertorwdiff", all);
        select.rilevel = Numbered(select.rwinter, 0, CommonFunc.totalRacingInterlevel, "rilevel", "lock", "unlock");
        select.inslevel = Page("inslevel", "istow", all);
        select.islevel = Numbered(select.inslevel, 0, CommonFunc.totalIntheSkylevel, "islevel", "lock", "unlock");
        select.rtdiff = Page("rtdiff", "btnrtbig btnrtinter btnrtexpert rtdifftow", all);
        select.rtbig = Page("rtbig", "rtbigtortdiff", all);
        select.rtblevel = Numbered(select.rtbig, 0, CommonFunc.totalRacetimeBeglevel, "rtblevel", "lock", "unlock");
        select.rtinter = Page("rtinter", "rtintertortdiff", all);
        select.rtilevel = Numbered(select.rtinter, 0, CommonFunc.totalRacetimeInterlevel, "rtilevel", "lock", "unlock");
        select.rtexpert = Page("rtexpert", "rtexperttortdiff", all);
        select.rtelevel = Numbered(select.rtexpert, 0, CommonFunc.totalRacetimeExpertlevel, "rtelevel", "lock", "unlock");

        select.smworld = Page("smworld", "btnsmlevel btnsmcars smwtow", all);
        select.smlevel = Page("smlevel", "smltosmw", all);
        // The page-turn buttons start hidden.
        select.nextsmlp = Button("nextsmlp", select.smlevel, null, false);
        select.prevsmlp = Button("prevsmlp", select.smlevel, null, false);
        // The first page of stunt levels is shown, the second hidden.
        select.smlfp = Obj("smlfp", select.smlevel);
        select.smlsp = Hidden("smlsp", select.smlevel);
        // Ten buttons "0" to "9" on the first page and "10" to "19" on the second, joined into one
        // array of 20, the same as totalSMlevel and the SMlevel0 to SMlevel19 lock keys.
        select.smlevels = Numbered(select.smlfp, 0, 10, "smlevel", "lock", "unlock").Concat(Numbered(select.smlsp, 10, 10, "smlevel", "lock", "unlock")).ToArray();
        select.smcar = Page("smcar", "smctosmw", all);
        // Four car buttons tagged smplayercar, each with a hidden yesicon.
        select.smcars = Numbered(select.smcar, 0, 4, "smplayercar", "yesicon");

        select.bmworld = Page("bmworld", "btnbmlevel btnbmcars bmwtow btnTips", all);
        select.bmlevel = Page("bmlevel", "bmltobmw", all);
        select.nextbmlp = Button("nextbmlp", select.bmlevel, null, false);
        select.prevbmlp = Button("prevbmlp", select.bmlevel, null, false);
        select.bmlfp = Obj("bmlfp", select.bmlevel);
        select.bmlsp = Hidden("bmlsp", select.bmlevel);
        // Six plus five gives eleven big city levels, "0" to "10", with no lock marks, the same
        // eleven levels StuntScene builds.
        select.bmlevels = Numbered(select.bmlfp, 0, 6, "bmlevel").Concat(Numbered(select.bmlsp, 6, 5, "bmlevel")).ToArray();
        select.bmcar = Page("bmcar", "bmctobmw", all);
        select.bmcars = Numbered(select.bmcar, 0, 4, "bmplayercar", "yesicon");

        // All three popups have a button named asktoall; the lookup in Program finds whichever one
        // is active.
        select.asklevelPop = Page("asklevelPop", "btnYeslevel asktoall");
        select.askFail = Page("askFail", "asktoall");
        select.bmfail = Page("bmfail", "asktoall");
        select.minMoney = Text("minMoney", select.bmfail);
        select.wahtbm = Page("wahtbm", "whatbmtoall");
        select.popLoading = Hidden("popLoading");
        select.btnColliders = buttons.ToArray();
    }

    static void RacingScene()
    {
        RacingWorld racing = Obj("scriptObject").AddComponent<RacingWorld>();
        racing.snd = Hidden("snd");
        racing.camgui = Obj("camgui").transform;
        // Index 0 holds the beginner levels and index 1 the intermediate ones, rb0 to rb9 and ri0
        // to ri9 below them.
        racing.difficulty = new[] { Hidden("beginner"), Hidden("intermediate") };
        racing.racingBig = Row("rb", CommonFunc.totalRacingBeglevel, racing.difficulty[0]);
        racing.racingInter = Row("ri", CommonFunc.totalRacingInterlevel, racing.difficulty[1]);
        // Player0 to Player11, all hidden and tagged pcar.
        racing.playerCars = Cars("Player", 12, "pcar");
        // followcam hangs under car 9, so it is inactive in the hierarchy while that car is
        // hidden.
        Obj("followcam", racing.playerCars[9]).AddComponent<SmoothFollow>();
        // aicar0 to aicar2, shown at the root.
        AiCars(null);
        Trigger("finish").AddComponent<RacingEnd>();
        // boost gets only its collider and no script.
        Trigger("boost");
        GameObject timer = Obj("racetimer");
        // RaceTime's timetext is a GUIText on its own object.
        timer.AddComponent<RaceTime>().timetext = timer.AddComponent<GUIText>();

        GameObject play = racing.popPlaytime = Hidden("popPlaytime");
        racing.controls = Controls(play);
        // These three are built hidden inside the hidden popPlaytime, so showing popPlaytime alone
        // leaves them out of view.
        racing.nosP = Button("btnnos", play, null, false);
        racing.snosP = Button("btnsnos", play, null, false);
        racing.pauseP = Button("btnPause", play, null, false);
        racing.levelnumber = Text("levelnumber", play);
        racing.nostext = Text("nostext", play);
        racing.snostext = Text("snostext", play);
        // The three end popups share button names; tap finds only the one that is active.
        racing.levelfailPop = Page("levelfailPop", "btnRestartlevel btnHome btnWorld");
        racing.levelsclearPop = Page("levelsclearPop", "btnNextlevel btnRestartlevel btnHome btnWorld");
        racing.earnMoney = Text("earnMoney", racing.levelsclearPop);
        racing.totalMoney = Text("totalMoney", racing.levelsclearPop);
        racing.levelpausePop = Page("levelpausePop", "pausetoplay btnRestartlevel btnHome btnWorld");
        racing.poploading = Hidden("poploading");
        racing.mapcamera = Hidden("mapcamera");
        racing.btnColliders = buttons.ToArray();
    }

    static void SkyScene()
    {
        InTheSkyscript sky = Obj("scriptObject").AddComponent<InTheSkyscript>();
        sky.snd = Hidden("snd");
        sky.camgui = Obj("camgui").transform;
        GameObject racetime = Hidden("racetime");
        GameObject skyworld = Hidden("sky");
        // Index 0 is the race-time world and index 1 the sky world.
        sky.worlds = new[] { racetime, skyworld };
        // Three difficulty holders under racetime, each with its own row of levels below it.
        sky.rtdiff = new[] { Hidden("rtbeginner", racetime), Hidden("rtintermediate", racetime), Hidden("rtexpert", racetime) };
        sky.rtbig = Row("rtb", CommonFunc.totalRacetimeBeglevel, sky.rtdiff[0]);
        sky.rtinter = Row("rti", CommonFunc.totalRacetimeInterlevel, sky.rtdiff[1]);
        sky.rtexpert = Row("rte", CommonFunc.totalRacetimeExpertlevel, sky.rtdiff[2]);
        // The end and over triggers sit inside their world, so they are inactive until that world
        // is shown.
        Trigger("rtend", racetime).AddComponent<RTcompletescript>();
        Trigger("rtover", racetime).AddComponent<RToverscript>();
        sky.intheskylevel = Row("is", CommonFunc.totalIntheSkylevel, skyworld);
        Trigger("isend", skyworld).AddComponent<IsendScript>();
        Trigger("isover", skyworld).AddComponent<Isoverscript>();
        // The AI cars are shown themselves but sit under the hidden sky world.
        AiCars(skyworld);
        sky.playercars = Cars("Player", 12, "pcar");

        GameObject play = sky.popPlaytime = Hidden("popPlaytime");
        sky.controls = Controls(play);
        // Unlike in RacingScene, these three are shown inside popPlaytime and kept in no field.
        Buttons(play, "btnnos btnsnos btnPause");
        sky.levelnumber = Text("levelnumber", play);
        sky.nostext = Text("nostext", play);
        sky.snostext = Text("snostext", play);
        // time and bnsobject start hidden inside popPlaytime, each holding its text.
        sky.time = Hidden("time", play);
        sky.timetxt = Text("timetxt", sky.time);
        sky.bnsobject = Hidden("bnsobject", play);
        sky.bonustxt = Text("bonustxt", sky.bnsobject);
        sky.levelfailPop = Page("levelfailPop", "btnRestartlevel btnHome btnWorld");
        sky.isclearPop = Page("isclearPop", "btnNextlevel btnRestartlevel btnHome btnWorld");
        sky.bnsmoneytxt = Text("bnsmoneytxt", sky.isclearPop);
        sky.isearnmoney = Text("isearnmoney", sky.isclearPop);
        sky.istotalmoney = Text("istotalmoney", sky.isclearPop);
        sky.rtclearpop = Page("rtclearpop", "btnNextlevel btnRestartlevel btnHome btnWorld");
        sky.earnMoney = Text("earnMoney", sky.rtclearpop);
        sky.totalMoney = Text("totalMoney", sky.rtclearpop);
        sky.levelpausePop = Page("levelpausePop", "pausetoplay btnRestartlevel btnHome btnWorld");
        sky.poploading = Hidden("poploading");
        sky.ismapcamera = Hidden("ismapcamera");
        sky.rtmapcam = Hidden("rtmapcam");
        sky.btnColliders = buttons.ToArray();
    }

    static void StuntScene()
    {
        StuntMania stunt = Obj("scriptObject").AddComponent<StuntMania>();
        // snd starts shown here, unlike the hidden snd of the other play scenes; levelFail and
        // levelClear hide it.
        stunt.snd = Obj("snd");
        // sm0 to sm19 and bm0 to bm10, all hidden; StuntMania.Start shows the one at
        // LevelSelection.selectedlevel in the chosen world.
        stunt.smlevels = Row("sm", CommonFunc.totalSMlevel);
        stunt.bmlevels = Row("bm", 11);
        // SMcar0 to SMcar3 tagged smcar; Start shows the one stored under smplayercar or
        // bmplayercar.
        stunt.playercars = Cars("SMcar", 4, "smcar");
        foreach (GameObject car in stunt.playercars)
        {
            car.AddComponent<BMpause>();
        }
        Trigger("smend").AddComponent<Smcomplete>();
        Trigger("smover").AddComponent<SMoverScript>();
        // bmsave is shown and tagged bmsave.
        Obj("bmsave", null, true, "bmsave").AddComponent<Collider>();
        GameObject rock = Obj("rock");
        rock.AddComponent<objectShake>().delay = 0.5f;
        // The shakezone trigger's animController holds the rock, the one object given objectShake.
        Trigger("shakezone").AddComponent<animController>().animObjects = new[] { rock };
        GameObject timer = Obj("bmtimer");
        timer.AddComponent<BigMoneyWorld>().timetext = timer.AddComponent<GUIText>();

        // Start shows popPlaytime and then controls[drivecontrol], so that pref has to be 0 to 3.
        stunt.popPlaytime = Hidden("popPlaytime");
        stunt.controls = Controls(stunt.popPlaytime);
        // These are the buttons that StuntMania.processButtonsUp handles on release: restart, home
        // and world.
        stunt.levelfailPop = Page("levelfailPop", "btnRestartlevel btnHome btnWorld");
        stunt.levelclearPop = Page("levelclearPop", "btnRestartlevel btnHome btnWorld");
        // bmpausePop holds no buttons; showbmPause and hidebmPause only toggle it.
        stunt.bmpausePop = Hidden("bmpausePop");
        stunt.poploading = Hidden("poploading");
        stunt.btnColliders = buttons.ToArray();
    }

    static GameObject Obj(string name, GameObject parent = null, bool shown = true, string tag = null)
    {
        GameObject made = new GameObject(name);
        // A null parent leaves the object at the root.
        made.transform.parent = parent?.transform;
        // Without a tag the object keeps the tag it was made with.
        made.tag = tag ?? made.tag;
        // This sets only the object's own flag; under a hidden parent it stays out of view.
        made.SetActive(shown);
        return made;
    }

    // An object with its collider, that cars and triggers enter.
    static GameObject Trigger(string name, GameObject parent = null)
    {
        GameObject trigger = Obj(name, parent);
        trigger.AddComponent<Collider>();
        return trigger;
    }

    static GameObject Hidden(string name, GameObject parent = null)
    {
        return Obj(name, parent, false);
    }

    // A hidden popup or page holding its buttons.
    static GameObject Page(string name, string buttonNames, GameObject parent = null)
    {
        GameObject page = Hidden(name, parent);
        Buttons(page, buttonNames);
        return page;
    }

    static GameObject Button(string name, GameObject parent, string tag = null, bool shown = true)
    {
        GameObject button = Obj(name, parent, shown, tag);
        // The collider plus an ObserverCollider make a button, and Program's lookup requires the
        // ObserverCollider.
        button.AddComponent<Collider>();
        // Registered so that the scene's script receives it in btnColliders.
        buttons.Add(button.AddComponent<ObserverCollider>());
        return button;
    }

    static void Buttons(GameObject parent, string names)
    {
        // Names are split on single spaces, so a button name cannot hold one.
        foreach (string name in names.Split(' '))
        {
            Button(name, parent);
        }
    }

    static TextMesh Text(string name, GameObject parent)
    {
        // The text object is shown; it hides only with its parent.
        return Obj(name, parent).AddComponent<TextMesh>();
    }

    // A button that is its own label.
    static TextMesh Label(string name, GameObject parent)
    {
        return Button(name, parent).AddComponent<TextMesh>();
    }

    // Hidden objects named prefix0, prefix1, ...
    static GameObject[] Row(string prefix, int count, GameObject parent = null)
    {
        // A count of 0 gives an empty array.
        return Enumerable.Range(0, count).Select(i => Hidden(prefix + i, parent)).ToArray();
    }

    // Buttons named by their numbers, each with its hidden marks.
    static GameObject[] Numbered(GameObject parent, int from, int count, string tag, params string[] marks)
    {
        GameObject[] row = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            // Names run from "from" to from + count - 1: from 10 with count 10 gives "10" to "19".
            row[i] = Button((from + i).ToString(), parent, tag);
            foreach (string mark in marks)
            {
                // Marks are hidden children, added in the order given.
                Hidden(mark, row[i]);
            }
        }
        return row;
    }

    // Drive controls 0 and 1 steer by tilt, 2 and 3 by buttons.
    static GameObject[] Controls(GameObject parent)
    {
        // control0 to control3, all hidden.
        GameObject[] controls = Row("control", 4, parent);
        for (int i = 0; i < 4; i++)
        {
            Buttons(controls[i], i < 2 ? "btnAcce btnBreak" : "btnAcce btnBreak btnLeft btnRight");
        }
        return controls;
    }

    // Hidden cars under one holder tagged "Player", as animController expects, each a Car on four
    // Wheels with its engine sound and nitro flame.
    static GameObject[] Cars(string prefix, int count, string tag)
    {
        // The holder is shown and tagged Player; the cars under it start hidden.
        GameObject[] cars = Row(prefix, count, Obj("players", null, true, "Player"));
        foreach (GameObject made in cars)
        {
            // Each car's tag replaces the one it had, so only the holder carries Player.
            made.tag = tag;
            made.AddComponent<Collider>();
            made.AddComponent<Rigidbody>();
            Car car = made.AddComponent<Car>();
            car.mainCarsound = made.AddComponent<AudioSource>();
            car.mainCarsound.clip = new AudioClip { name = "engine" };
            car.vlmmaincarsound = 1;
            // The nitro flame starts hidden under its car.
            car.nosObject = Hidden("nos", made);
            // Car is left to set each Wheel's car and driven fields.
            car.wheelFL = WheelOf("wheelFL", made);
            car.wheelFR = WheelOf("wheelFR", made);
            car.wheelBL = WheelOf("wheelBL", made);
            car.wheelBR = WheelOf("wheelBR", made);
        }
        return cars;
    }

    static Transform WheelOf(string name, GameObject car)
    {
        GameObject wheel = Obj(name, car);
        wheel.AddComponent<Wheel>();
        return wheel.transform;
    }

    static void AiCars(GameObject parent)
    {
        // Row makes these hidden; SetActive below shows each one, and a given parent still governs
        // whether it is in view.
        foreach (GameObject car in Row("aicar", 3, parent))
        {
            car.tag = "aicar";
            car.AddComponent<Collider>();
            car.SetActive(true);
        }
    }
}
