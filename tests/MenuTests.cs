/*
 * Checks the intro, the menu and its settings, garage, shop, rewarded videos, leaderboards and
 * links by reading what the host prints. Tests started at "intro" run the Intro commands first,
 * and only then do the cash videos pay. Tests started at "menu" skip it, so their videos fail.
 * They begin with the first-start defaults checked below, such as 100 money and 3 of each nitro.
 * An index such as After(...)[1] follows the order in which the same command appears in the Play
 * call.
 */
using System.Linq;
using Xunit;
using static Host;

// The intro, the menu and its popups, garage and shop.
public class MenuTests
{
    [Fact]
    public void IntroShowsPlayAfterTheDemoCarAndLoadsTheMenu()
    {
        // The two shows sit either side of the moment taptoplay appears, between 2.4 and 2.6
        // seconds after the demo car enters the trigger.
        string output = Play("intro", "enter trigger aicar8", "wait 2.4", "show", "wait 0.2", "show", "tap taptoplay", "show");
        Assert.Contains("ad: banner requested", output);
        Assert.Contains("trigger (playing startsound)", After(output, "show")[0]);
        Assert.DoesNotContain("taptoplay (button)", After(output, "show")[0]);
        Assert.Contains("taptoplay (button)", After(output, "show")[1]);
        // The first line printed after tapping play is the scene load.
        Assert.Equal("scene menu", Last(output, "tap taptoplay")[0]);
        // MainBasic stays across the load, and AdColony was configured once, for its three zones.
        Assert.Contains("Main", Last(output, "show"));
        // Splitting on the phrase yields one more part than it has occurrences, so 3 means it was
        // printed exactly three times in the session.
        Assert.Equal(3, output.Split("Ad Availability Changed").Length - 1);
    }

    [Fact]
    public void GameButtonLoadsGamePlay()
    {
        Assert.Contains("scene GamePlay", Play("intro", "tap game"));
    }

    [Fact]
    public void FirstMenuStartSetsDefaultsTextsMusicAndSignsIn()
    {
        // The first prefs reads what the menu's first start saved. The show after btnMore reads
        // the shop, and the last show is taken in level selection.
        string output = Play("menu", "prefs", "show", "tap btnMore", "show", "tap moretohome", "tap btnWorld", "show");
        string[] prefs = Last(output, "prefs");
        foreach (string pref in new[] { "sfplayercar=0", "drivecontrol=0", "playermoney=100", "nitro=3", "snitro=3", "ismusic=1", "carsnd=1", "allsnd=1", "mapcam=0" })
        {
            Assert.Contains(pref, prefs);
        }
        Assert.Contains("txtmoney \"100\" white", After(output, "show")[0]);
        // The shop's nitro count shows the same default of 3.
        Assert.Contains("nitroTxt \"3\" white", After(output, "show")[1]);
        Assert.Contains("Authentication successful", output);
        // The music plays on in the next scene.
        Assert.Contains("music0 (playing track0)", Last(output, "show"));
    }

    [Fact]
    public void LockTableOpensFirstEntriesAndKeepsUnlocksAcrossMenuStarts()
    {
        // Clears beginner racing level 0 by driving Player0 into the finish, then taps home so the
        // menu starts again. The last prefs shows that level 1 stayed open across that restart.
        string output = Play("menu", "prefs", "tap btnWorld", "tap btnRacing", "tap btnrwbig", "tap 0 rblevel", "down btnAcce",
            "enter finish Player0", "tap btnHome", "prefs");
        string[] first = After(output, "prefs")[0];
        foreach (string list in new[] { "RBlevel", "RIlevel", "RTBlevel", "RTIlevel", "RTElevel", "ISlevel", "SMlevel", "PlayerCar" })
        {
            // Contains compares whole lines, so each entry must match exactly.
            Assert.Contains(list + "0locked=no", first);
            Assert.Contains(list + "9locked=yes", first);
        }
        // Stunt levels run to index 19 and cars to 11, and nothing past them is written.
        Assert.Contains("SMlevel19locked=yes", first);
        Assert.Contains("PlayerCar11locked=yes", first);
        Assert.DoesNotContain("SMlevel20locked=yes", first);
        // Exactly eight entries are open at first, entry 0 of each list.
        Assert.Equal(8, first.Count(line => line.EndsWith("locked=no")));
        Assert.Contains("RBlevel1locked=no", Last(output, "prefs"));
    }

    [Fact]
    public void SoundAndMapSettingsAreSavedAndColoured()
    {
        // Turns music, all sound and car sound off and the map on. It then leaves through level
        // selection and back, so the settings page is rebuilt from saved values.
        string output = Play("menu", "tap btnMore", "tap musicno", "tap allsndno", "tap sndcarno", "tap mapyes", "show", "prefs",
            "tap moretohome", "tap btnWorld", "tap worldtomenu", "tap btnMore", "show", "tap musicyes", "tap allsndyes", "show", "prefs");
        string[] off = After(output, "show")[0];
        Assert.Contains("music0", off);
        // In each yes/no pair, the chosen label is yellow and the other white.
        Assert.Contains("musicno (button) \"\" yellow", off);
        Assert.Contains("allsndno (button) \"\" yellow", off);
        Assert.Contains("no", off);
        Assert.Contains("sndcarno (button) \"\" yellow", off);
        Assert.Contains("mapyes (button) \"\" yellow", off);
        Assert.Contains("mapno (button) \"\" white", off);
        foreach (string pref in new[] { "ismusic=0", "allsnd=0", "carsnd=0", "mapcam=1" })
        {
            Assert.Contains(pref, After(output, "prefs")[0]);
        }
        // A later menu start colours the labels from what was saved.
        string[] again = After(output, "show")[1];
        Assert.Contains("musicno (button) \"\" yellow", again);
        Assert.Contains("musicyes (button) \"\" white", again);
        Assert.Contains("allsndno (button) \"\" yellow", again);
        // Music on again goes to the next of the five tracks.
        string[] on = Last(output, "show");
        // Turning music back on moves from track0 to track1.
        Assert.Contains("music0 (playing track1)", on);
        Assert.Contains("musicyes (button) \"\" yellow", on);
        Assert.Contains("yes", on);
        // Because matching is by whole line, music=1 is a separate key from ismusic.
        Assert.Contains("music=1", Last(output, "prefs"));
    }

    [Fact]
    public void GarageBuysAChosenCarAndOpensAtTheCarInUse()
    {
        // Two cash videos give 2100, and buying the next car with btnCarlock and btnYescar costs
        // 1500.
        string output = Play("intro", Intro, Repeat("tap btnCasevideo", 2), "tap btnGarage", "show", "tap btnnextcar", "show",
            "tap btnCarlock", "tap btnYescar", "show", "tap garagetohome", "tap btnGarage", "show", "prefs");
        string[] opened = After(output, "show")[0];
        Assert.Contains("car0", opened);
        Assert.Contains("yescar", opened);
        Assert.Contains("carmoney \"1500\" white", After(output, "show")[1]);
        string[] bought = After(output, "show")[2];
        // 2100 minus the 1500 price leaves 600.
        Assert.Contains("garegetimeMoney \"600\" white", bought);
        Assert.Contains("btnDrivecar (button)", bought);
        // Reopening the garage starts at car1, the car now in use, not car0.
        Assert.Contains("car1", Last(output, "show"));
        Assert.DoesNotContain("car0", Last(output, "show"));
        Assert.Contains("yescar", Last(output, "show"));
        Assert.Contains("PlayerCar1locked=no", Last(output, "prefs"));
        Assert.Contains("sfplayercar=1", Last(output, "prefs"));
    }

    [Fact]
    public void GarageWithoutMoneyShowsNosFailAndDriveChoosesAnOwnedCar()
    {
        // With 100 money car 1 cannot be bought, so nosFail replaces allbtns. After closing it,
        // stepping back to car 0 and driving keeps car 0.
        string output = Play("menu", "tap btnGarage", "tap btnnextcar", "tap btnCarlock", "show", "tap nftomore", "tap btnprevcar",
            "tap btnDrivecar", "prefs");
        Assert.Contains("nosFail", Last(output, "show"));
        Assert.DoesNotContain("allbtns", Last(output, "show"));
        Assert.Contains("sfplayercar=0", Last(output, "prefs"));
        Assert.Contains("PlayerCar1locked=yes", Last(output, "prefs"));
    }

    [Fact]
    public void ShopSellsNitroForMoneyAndRefusesWithout()
    {
        // The super nitro costs 1000 and fails with 100. One video then brings money to 1100, and
        // nitro at 500 leaves 600, raising nitro from 3 to 4.
        string output = Play("intro", Intro, "tap btnMore", "tap snitro1000", "show", "tap nftomore", "tap moretohome",
            "tap btnCasevideo", "tap btnMore", "tap nitro500", "show", "prefs");
        Assert.Contains("nosFail", After(output, "show")[0]);
        Assert.DoesNotContain("allbtns", After(output, "show")[0]);
        string[] bought = Last(output, "show");
        Assert.Contains("nitroTxt \"4\" white", bought);
        Assert.Contains("snitroTxt \"3\" white", bought);
        Assert.Contains("moreTxtmoney \"600\" white", bought);
        Assert.Contains("playermoney=600", Last(output, "prefs"));
    }

    [Fact]
    public void DriveControlTicksTheSavedOption()
    {
        // Drive control options are buttons indexed 0 to 2, and the tick "yes" is printed after
        // the chosen one.
        string output = Play("menu", "tap btnMore", "tap btnDrive", "show", "tap 2 drivecontrol", "show", "prefs");
        Assert.Contains("yes", After(output, "show")[0]);
        Assert.Contains("drivecontrol=2", Last(output, "prefs"));
        string[] ticked = Last(output, "show");
        Assert.Equal("yes", ticked[ticked.ToList().IndexOf("2 [drivecontrol] (button)") + 1]);
        // Option 0 is followed directly by option 1, so 0 no longer carries the tick.
        Assert.Equal("1 [drivecontrol] (button)", ticked[ticked.ToList().IndexOf("0 [drivecontrol] (button)") + 1]);
    }

    [Fact]
    public void CashVideoRewardsTheMenuWhereAdColonyHasTheZone()
    {
        // One video after the intro pays 1000, so 100 becomes 1100 and is saved.
        string output = Play("intro", Intro, "tap btnCasevideo", "show", "prefs");
        Assert.Contains("V4VC SUCCESS: name = ADCOLONY_ZONE_ID, amount = 1", output);
        Assert.DoesNotContain("error", output);
        Assert.Contains("txtmoney \"1100\" white", Last(output, "show"));
        Assert.Contains("playermoney=1100", Last(output, "prefs"));

        // A new host started at menu skips the intro, so the video fails with popAdfail, and
        // aftoall closes it back to allbtns.
        string failed = Play("menu", "tap btnCasevideo", "show", "tap aftoall", "show");
        Assert.Contains("popAdfail", After(failed, "show")[0]);
        Assert.Contains("allbtns", Last(failed, "show"));
        Assert.DoesNotContain("popAdfail", Last(failed, "show"));
    }

    [Fact]
    public void LeaderboardsReportMoneyAndEarnings()
    {
        string output = Play("menu", "tap btnLeadtotal", "tap btnLeadearn");
        // The reports carry the first-start money of 100 and earnings of 0.
        Assert.Contains("leaderboard LEADERBOARD_TOTAL_ID: 100", output);
        Assert.Contains("leaderboard LEADERBOARD_EARN_ID: 0", output);
    }

    [Fact]
    public void MenuLinksPopupsQuitAndWorlds()
    {
        string output = Play("menu", "tap btnRate", "tap btnFb", "tap btnMoregame", "tap btnMoney", "show", "tap moneytohome",
            "tap btnInfo", "show", "tap infotoall", "key Escape", "keyup Escape", "tap btnWorld");
        Assert.Contains("open https://play.google.com/store/apps/details?id=com.example.racinggame", output);
        Assert.Contains("open https://www.facebook.com/exampleracinggame/", output);
        Assert.Contains("ad: interstitial shown", Last(output, "tap btnMoregame"));
        Assert.Contains("txtTotalbal \"100\" white", After(output, "show")[0]);
        Assert.Contains("infopop", Last(output, "show"));
        // The quit line is read from what follows keyup Escape.
        Assert.Contains("quit", Last(output, "keyup Escape"));
        Assert.Contains("scene levelselection", Last(output, "tap btnWorld"));
    }

    [Fact]
    public void HarmlessMistakesAreRefusedAndPlayGoesOn()
    {
        // An unknown button, an unknown command and a tap without a target each print an error,
        // and the last tap still loads level selection.
        string output = Play("menu", "tap btnYescar", "jump", "tap", "tap btnWorld");
        Assert.Contains("error: no button btnYescar is shown", output);
        // The bad command and the bare tap each print one line starting with error: commands:,
        // counted across both printouts.
        Assert.Equal(2, After(output, "jump")[0].Concat(After(output, "tap")[0]).Count(line => line.StartsWith("error: commands:")));
        Assert.Contains("scene levelselection", output);
    }
}
