/*
 * Plays the racing, race time, in-the-sky, stunt and big city scenes. It enters triggers with
 * named cars, presses buttons and waits simulated seconds, then checks the printed objects,
 * timers, popups and saved values. ToBeginnerRacing is the path from the menu to beginner racing
 * level 0. It is mixed with single commands because Play flattens string arrays.
 */
using System.Linq;
using Xunit;
using static Host;

// The play scenes: racing, race time, in the sky, stunt mania and big city, and their timers.
public class PlayTests
{
    // The seconds a timer shows.
    static double Seconds(string[] shown, string timer)
    {
        // Single throws unless exactly one line starts with the timer name. The text between the
        // first pair of quotes is parsed with the invariant culture, so the decimal point reads
        // the same on any machine.
        return double.Parse(shown.Single(line => line.StartsWith(timer)).Split('"')[1], System.Globalization.CultureInfo.InvariantCulture);
    }

    static readonly string[] ToBeginnerRacing = { "tap btnWorld", "tap btnRacing", "tap btnrwbig", "tap 0 rblevel" };

    [Fact]
    public void RacingWaitsForTheFirstPressThenPausesFailsAndRestarts()
    {
        // Before the first accelerator press the timer reads between 0.5 and 0.54 after a full
        // second's wait, and the nitro button is hidden.
        string output = Play("menu", ToBeginnerRacing, "wait 1", "show", "down btnAcce", "up btnAcce", "tap btnsnos", "show", "tap btnPause",
            "show", "tap pausetoplay", "enter finish aicar0", "show", "tap btnRestartlevel", "enter finish aicar1", "tap btnHome");
        string[] frozen = After(output, "show")[0];
        foreach (string shown in new[] { "Player0 [pcar]", "rb0", "control0", "levelnumber \"1\" white", "nostext \"3\" white" })
        {
            Assert.Contains(shown, frozen);
        }
        Assert.DoesNotContain("btnnos (button)", frozen);
        Assert.InRange(Seconds(frozen, "racetimer"), 0.5, 0.54);
        // Using the super nitro drops its count from 3 to 2.
        Assert.Contains("snostext \"2\" white", After(output, "show")[1]);
        Assert.Contains("nos", After(output, "show")[1]);
        string[] paused = After(output, "show")[2];
        Assert.Contains("levelpausePop", paused);
        Assert.DoesNotContain("popPlaytime", paused);
        // An AI car reaching the finish fails the level. Restart reloads racingworld, and home
        // after a second AI finish returns to the menu.
        Assert.Contains("levelfailPop", Last(output, "show"));
        Assert.Contains("scene racingworld", Last(output, "tap btnRestartlevel"));
        Assert.Contains("scene menu", Last(output, "tap btnHome"));
    }

    [Fact]
    public void BeginnerClearsPayTheirTableUnlockTheNextAndNextWrapsAfterTen()
    {
        // Each round finishes with Player0, shows the clear popup and taps next, so ten rounds
        // cover all ten beginner levels.
        string[] clear = { "enter finish Player0", "show", "tap btnNextlevel" };
        string output = Play("menu", ToBeginnerRacing, Enumerable.Repeat(clear, 10).SelectMany(c => c).ToArray(), "show", "prefs");
        Assert.Contains("earnMoney \"100\" white", After(output, "show")[0]);
        Assert.Contains("earnMoney \"1500\" white", After(output, "show")[4]);
        Assert.Contains("earnMoney \"6000\" white", After(output, "show")[9]);
        // Level 1 pays 100, level 5 pays 1500 and level 10 pays 6000. With the starting 100, the
        // total after ten is 23800.
        Assert.Contains("totalMoney \"23800\" white", After(output, "show")[9]);
        // Next after level 10 wraps round to level 1.
        Assert.Contains("levelnumber \"1\" white", Last(output, "show"));
        // Saved earnings leave out the starting money: 23800 minus 100 is 23700.
        Assert.Contains("playerearnsf=23700", Last(output, "prefs"));
        Assert.Contains("RBlevel9locked=no", Last(output, "prefs"));
    }

    [Fact]
    public void IntermediateClearsPayTheirOwnTableAndOpenTheNextLevel()
    {
        // Level 0 pays 100 and level 1 pays 1000, so the total is 100 + 100 + 1000 = 1200 and
        // earnings are 1100.
        string output = Play("menu", "tap btnWorld", "tap btnRacing", "tap btnrwinter", "tap 0 rilevel", "enter finish Player0",
            "tap btnNextlevel", "enter finish Player0", "show", "tap btnWorld", "tap btnRacing", "tap btnrwinter", "tap 2 rilevel", "prefs");
        Assert.Contains("earnMoney \"1000\" white", Last(output, "show"));
        Assert.Contains("totalMoney \"1200\" white", Last(output, "show"));
        Assert.Contains("RIlevel2locked=no", Last(output, "prefs"));
        Assert.Contains("playerearnsf=1100", Last(output, "prefs"));
        Assert.Contains("scene racingworld", Last(output, "tap 2 rilevel"));
    }

    [Fact]
    public void NitroAboveTenShowsAsTenPlus()
    {
        // Four videos give 4100, and eight nitro buys at 500 spend 4000, taking nitro from 3 to
        // 11. The race shows 11 as 10+, and one use leaves 10.
        string output = Play("intro", Intro, Repeat("tap btnCasevideo", 4), "tap btnMore", Repeat("tap nitro500", 8), "tap moretohome",
            ToBeginnerRacing, "show", "wait 1", "down btnAcce", "up btnAcce", "tap btnnos", "show", "prefs");
        Assert.Contains("nostext \"10+\" white", After(output, "show")[0]);
        Assert.Contains("nostext \"10\" white", Last(output, "show"));
        Assert.Contains("nitro=10", Last(output, "prefs"));
    }

    [Fact]
    public void RaceTimeCountsDownFromTheFirstPressFailsAtZeroAndClearsAtTheEnd()
    {
        // Beginner race time level 0 still shows 40 a second after loading. After the press, 10
        // seconds bring it to 30 and 30 more run it out and fail. Restarts then enter the end
        // trigger to clear and the over trigger to fail.
        string output = Play("menu", "tap btnWorld", "tap btnRacetime", "tap btnrtbig", "tap 0 rtblevel", "wait 1", "show",
            "down btnAcce", "wait 10", "show", "wait 30", "show", "tap btnRestartlevel", "enter rtend Player0", "show", "prefs",
            "tap btnRestartlevel", "enter rtover Player0", "show");
        Assert.Contains("timetxt \"40\" white", After(output, "show")[0]);
        Assert.Contains("timetxt \"30\" white", After(output, "show")[1]);
        Assert.Contains("levelfailPop", After(output, "show")[2]);
        // The clear pays 200 on top of the starting 100.
        Assert.Contains("earnMoney \"200\" white", After(output, "show")[3]);
        Assert.Contains("totalMoney \"300\" white", After(output, "show")[3]);
        Assert.Contains("RTBlevel1locked=no", Last(output, "prefs"));
        Assert.Contains("levelfailPop", Last(output, "show"));
    }

    [Fact]
    public void InTheSkyPaysTheLevelAndBonusAndFailsOnAnAiFinishOrAFall()
    {
        // Two AI cars falling into isover are removed and earn a 1000 bonus. Player0 at isend then
        // clears level 0, paying 250.
        string output = Play("menu", "tap btnWorld", "tap btnInsky", "tap 0 islevel", "enter isover aicar0", "enter isover aicar1",
            "show", "enter isend Player0", "show", "prefs", "tap btnRestartlevel", "enter isend aicar2", "show",
            "tap btnRestartlevel", "enter isover Player0", "show");
        string[] bonus = After(output, "show")[0];
        Assert.Contains("bonustxt \"1000$\" white", bonus);
        Assert.DoesNotContain("aicar0 [aicar]", bonus);
        string[] clear = After(output, "show")[1];
        Assert.Contains("bnsmoneytxt \"1000\" white", clear);
        Assert.Contains("isearnmoney \"250\" white", clear);
        // 100 + 250 + 1000 gives the total of 1350.
        Assert.Contains("istotalmoney \"1350\" white", clear);
        string[] prefs = Last(output, "prefs");
        Assert.Contains("playermoney=1350", prefs);
        // Saved earnings are the 250 alone; the bonus is left out.
        Assert.Contains("playerearnsf=250", prefs);
        Assert.Contains("ISlevel1locked=no", prefs);
        // An AI car reaching isend fails the level, and so does Player0 falling into isover.
        Assert.Contains("levelfailPop", After(output, "show")[2]);
        Assert.Contains("levelfailPop", Last(output, "show"));
    }

    [Fact]
    public void StuntShowsTheChosenLevelAndCarAndAClearUnlocksTheNextLevel()
    {
        // Stunt car 1 is picked before level 0, so the scene shows SMcar1. Its clear at smend
        // opens stunt level 1.
        string output = Play("menu", "tap btnWorld", "tap btnSMworld", "tap btnsmcars", "tap 1 smplayercar", "tap smctosmw",
            "tap btnsmlevel", "tap 0 smlevel", "show", "enter smend SMcar1", "show", "tap btnWorld", "tap btnSMworld", "tap btnsmlevel", "tap 1 smlevel");
        Assert.Contains("sm0", After(output, "show")[0]);
        Assert.Contains("SMcar1 [smcar]", After(output, "show")[0]);
        Assert.Contains("levelclearPop", Last(output, "show"));
        Assert.Contains("scene stuntmania, banner up", Last(output, "show"));
        Assert.Contains("scene stuntmania", Last(output, "tap 1 smlevel"));
    }

    [Fact]
    public void StuntFallFailsAndRestartReloads()
    {
        string output = Play("stuntmania", "enter smover SMcar0", "show", "tap btnRestartlevel", "show");
        Assert.Contains("levelfailPop", After(output, "show")[0]);
        // The fall removes SMcar0, and the restart brings it back.
        Assert.DoesNotContain("SMcar0 [smcar]", After(output, "show")[0]);
        Assert.Contains("SMcar0 [smcar]", Last(output, "show"));
    }

    [Fact]
    public void BigCityPromptShowsOnlyInsideTheSaveZone()
    {
        // enter and exit report SMcar0 entering and leaving the bmsave trigger.
        string output = Play("stuntmania", "enter SMcar0 bmsave", "show", "exit SMcar0 bmsave", "show");
        Assert.Contains("bmpausePop", After(output, "show")[0]);
        Assert.DoesNotContain("bmpausePop", Last(output, "show"));
    }

    [Fact]
    public void TimersShowTheSecondsSinceTheirSceneStarted()
    {
        // The big city timer runs from scene start, so one second's wait reads 1 to 1.04.
        Assert.InRange(Seconds(Last(Play("stuntmania", "wait 1", "show"), "show"), "bmtimer"), 1, 1.04);
        // The race timer stands while the race waits for the first press.
        Assert.InRange(Seconds(Last(Play("racingworld", "wait 1", "down btnAcce", "wait 1", "show"), "show"), "racetimer"), 1.5, 1.56);
    }
}
