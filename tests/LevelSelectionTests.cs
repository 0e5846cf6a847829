/*
 * Drives the level selection screens through Host.Play and checks what the host prints for each
 * "show" and "prefs" command. Each test starts a fresh host process in the named scene. Tests that
 * need more money run the Intro first and then tap btnCasevideo. After(output, "show")[i] is the
 * i-th printout and Last is the final one. A lock or icon state is read with Array.IndexOf plus
 * one, which relies on that state being printed on the line right after its button.
 */
using Xunit;
using static Host;

// The level selection: worlds, difficulties, level pages and their locks, cars.
public class LevelSelectionTests
{
    [Fact]
    public void UnlockedLevelLoadsItsSceneWithTheChosenWorldDifficultyAndLevel()
    {
        // Race time at expert difficulty: the first show is taken on the level page, the second
        // after tapping level 0, once the play scene's objects are printed.
        string output = Play("menu", "tap btnWorld", "tap btnRacetime", "tap btnrtexpert", "show", "tap 0 rtelevel", "show");
        string[] page = After(output, "show")[0];
        // Only level 0 of the expert list is open on a fresh start, in line with the lock table,
        // where only entry 0 of each list is unlocked.
        Assert.Equal("unlock", page[System.Array.IndexOf(page, "0 [rtelevel] (button)") + 1]);
        Assert.Equal("lock", page[System.Array.IndexOf(page, "1 [rtelevel] (button)") + 1]);
        string[] play = Last(output, "show");
        Assert.Contains("rtexpert", play);
        Assert.Contains("rte0", play);
        // Level 0 of expert race time shows 44 as its time and 1 as its level number, one more
        // than its index.
        Assert.Contains("timetxt \"44\" white", play);
        Assert.Contains("levelnumber \"1\" white", play);
    }

    [Fact]
    public void LockedLevelOpensThePopupAndTheVideoUnlocksIt()
    {
        // Starting from the intro lets the unlock video succeed, and btnYeslevel is the yes answer
        // that plays it.
        string output = Play("intro", Intro, "tap btnWorld", "tap btnInsky", "tap 3 islevel", "show", "tap btnYeslevel", "show", "prefs");
        Assert.Contains("asklevelPop", After(output, "show")[0]);
        // While the popup is open, the level list alllevels is hidden.
        Assert.DoesNotContain("alllevels", After(output, "show")[0]);
        string[] page = Last(output, "show");
        Assert.DoesNotContain("asklevelPop", page);
        Assert.Equal("unlock", page[System.Array.IndexOf(page, "3 [islevel] (button)") + 1]);
        // The unlock is saved under the in-sky list key with the level index.
        Assert.Contains("ISlevel3locked=no", Last(output, "prefs"));
    }

    [Fact]
    public void WithoutTheVideoAskFailShowsAndLockedIntermediateRacingDoesNothing()
    {
        // Started at menu without the intro, so the video fails. The first part taps a locked
        // intermediate racing level, the second a locked stunt level and answers yes.
        string output = Play("menu", "tap btnWorld", "tap btnRacing", "tap btnrwinter", "tap 1 rilevel", "show",
            "tap rwintertorwdiff", "tap rwdifftow", "tap btnSMworld", "tap btnsmlevel", "tap 1 smlevel", "tap btnYeslevel", "show",
            "tap asktoall", "show");
        // A locked racing level leaves the rwinter page in place and opens no popup.
        Assert.Contains("rwinter", After(output, "show")[0]);
        Assert.DoesNotContain("asklevelPop", After(output, "show")[0]);
        Assert.Contains("askFail", After(output, "show")[1]);
        // asktoall closes askFail and returns to the stunt level page.
        Assert.Contains("smlevel", Last(output, "show"));
        Assert.DoesNotContain("askFail", Last(output, "show"));
    }

    [Fact]
    public void StuntPagesAndCarsAndTheBigCityMoneyGate()
    {
        // One session covers the second stunt level page, the stunt cars, picking stunt car 2, a
        // big city level the 100 starting money cannot open, a big city car pick and the tips
        // popup.
        string output = Play("menu", "tap btnWorld", "tap btnSMworld", "tap btnsmlevel", "tap nextsmlp", "show", "tap smltosmw",
            "tap btnsmcars", "show", "tap 2 smplayercar", "tap smctosmw", "tap smwtow", "tap btnBMworld", "tap btnbmlevel",
            "tap 0 bmlevel", "show", "tap asktoall", "tap bmltobmw", "tap btnbmcars", "tap 3 bmplayercar", "tap bmctobmw",
            "tap btnTips", "show", "tap whatbmtoall", "show", "prefs");
        string[] second = After(output, "show")[0];
        Assert.Contains("smlsp", second);
        Assert.Contains("prevsmlp (button)", second);
        // The second page starts at level 10, which is locked.
        Assert.Equal("lock", second[System.Array.IndexOf(second, "10 [smlevel] (button)") + 1]);
        string[] cars = After(output, "show")[1];
        Assert.Equal("yesicon", cars[System.Array.IndexOf(cars, "0 [smplayercar] (button)") + 1]);
        string[] gate = After(output, "show")[2];
        Assert.Contains("bmfail", gate);
        // Big city level 0 asks for 1500, so a fresh menu start with 100 gets bmfail.
        Assert.Contains("minMoney \"1500 $\" white", gate);
        Assert.Contains("wahtbm", After(output, "show")[3]);
        Assert.Contains("bmworld", Last(output, "show"));
        // Car picks in both worlds are saved even though the big city level never opened.
        Assert.Contains("smplayercar=2", Last(output, "prefs"));
        Assert.Contains("bmplayercar=3", Last(output, "prefs"));
    }

    [Fact]
    public void BigCityLevelOpensWithThreeTimesItsPrice()
    {
        // After the intro, two cash videos take money from 100 to 2100. Level 2 asks for 2700 and
        // is refused, and then level 1 opens.
        string output = Play("intro", Intro, Repeat("tap btnCasevideo", 2), "tap btnWorld", "tap btnBMworld", "tap btnbmlevel",
            "tap 2 bmlevel", "show", "tap asktoall", "tap 1 bmlevel", "show");
        Assert.Contains("minMoney \"2700 $\" white", After(output, "show")[0]);
        Assert.Contains("scene stuntmania", Last(output, "tap 1 bmlevel"));
        Assert.Contains("bm1", Last(output, "show"));
        // The big city level plays in the stuntmania scene with stunt car 0.
        Assert.Contains("SMcar0 [smcar]", Last(output, "show"));
    }
}
