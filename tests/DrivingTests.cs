/*
 * Plays scenes through Host's Play with scripted commands and checks the printed output. A "where"
 * line gives an object's position and heading, and a "show" line lists what is on screen. Where
 * turns a where line into numbers, which the tests compare for forward driving, steering, the
 * camera's place and the shaking rock's pauses. Boosts and pickups are checked through "nos" and
 * "boost" in the show output.
 */
using System.Globalization;
using System.Linq;
using Xunit;
using static Host;

// Car and its Wheels, the camera that follows, and the shaking objects.
public class DrivingTests
{
    // "NAME at (x, y, z) facing y": x, y, z and the heading.
    static float[] Where(string output, string name)
    {
        // Last returns the lines after the last such command, so a later "where" of the same name
        // wins. The parse for "rock at (0.00, 0.00, 0.00) facing 0.0" runs as follows: from the
        // '(' it is "(0.00, 0.00, 0.00) facing 0.0", then "0.00, 0.00, 0.00, 0.0", and it splits
        // into four floats. float.Parse accepts the leading spaces left by the split.
        string line = Last(output, "where " + name)[0];
        return line.Substring(line.IndexOf('(')).Replace("(", "").Replace(")", "").Replace(" facing", ",").Split(',')
            .Select(number => float.Parse(number, CultureInfo.InvariantCulture)).ToArray();
    }

    [Fact]
    public void WheelsMoveTheCarForwardAndATiltTurnsIt()
    {
        float[] straight = Where(Play("inthesky", "key UpArrow", "wait 1", "where Player0"), "Player0");
        // Untilted, one second of throttle moves the car more than 5 along z. Its x must still
        // round to 0.00 and its heading to 0.0.
        Assert.True(straight[2] > 5);
        Assert.Equal(0, straight[0], 2);
        Assert.Equal(0, straight[3], 1);
        float[] turned = Where(Play("inthesky", "tilt 0.3", "key UpArrow", "wait 1", "where Player0"), "Player0");
        // The heading is atan2(x, z) of the car's forward, so a positive heading faces toward +x.
        // That is why x above 0.5 goes with it.
        Assert.True(turned[3] > 10 && turned[3] < 180);
        Assert.True(turned[0] > 0.5);
    }

    [Fact]
    public void ButtonControlsSteerAndTheCarSoundSettingMutesTheEngine()
    {
        // The presses select the menu options: car sound off, drive control 2, then a racetime
        // level. Tilt 0.3 is set while the left button is held.
        string output = Play("menu", "tap btnMore", "tap sndcarno", "tap btnDrive", "tap 2 drivecontrol", "tap dotomore", "tap moretohome",
            "tap btnWorld", "tap btnRacetime", "tap btnrtbig", "tap 0 rtblevel", "tilt 0.3", "down btnAcce", "down btnLeft", "wait 1",
            "show", "where Player0");
        string[] shown = Last(output, "show");
        Assert.Contains("control2", shown);
        Assert.Contains("btnLeft (button)", shown);
        Assert.DoesNotContain("snd", shown);
        float heading = Where(output, "Player0")[3];
        // Headings read in 0 to 360, so a left turn reads between 180 and 350. The test expects a
        // left turn despite the rightward tilt.
        Assert.True(heading > 180 && heading < 350);
    }

    [Fact]
    public void BoostsRunOneAtATimeAndEndAfterTheirTime()
    {
        string output = Play("inthesky", "key Space", "keyup Space", "key A", "wait 9.9", "show", "wait 0.2", "show", "keyup A", "key A",
            "wait 14.9", "show", "wait 0.2", "show");
        // Splitting on a line that reads just "boost" gives one more piece than there are such
        // lines. Three key presses must yield two boosts, since a boost runs only while none is
        // running.
        Assert.Equal(2, output.Split("\nboost\n").Length - 1);
        Assert.Contains("nos", After(output, "show")[0]);
        Assert.DoesNotContain("nos", After(output, "show")[1]);
        Assert.Contains("nos", After(output, "show")[2]);
        Assert.DoesNotContain("nos", After(output, "show")[3]);
    }

    [Fact]
    public void BoostPickupBoostsAndGoes()
    {
        string output = Play("racingworld", "enter boost Player0", "show");
        Assert.Contains("nos", Last(output, "show"));
        // Once taken, the pickup no longer appears in the show output.
        Assert.DoesNotContain("boost", Last(output, "show"));
        // A pickup during a key boost is left, and the key boost keeps its own time.
        output = Play("racingworld", "wait 1", "down btnAcce", "key A", "enter boost Player0", "wait 5.1", "show");
        Assert.Contains("nos", Last(output, "show"));
        // The pickup stays on screen, and "nos" is still shown 5.1 s later.
        Assert.Contains("boost", Last(output, "show"));
    }

    [Fact]
    public void CameraFollowsPlayer9BehindAndAbove()
    {
        string output = Play("intro", Intro, Repeat("tap btnCasevideo", 200), "tap btnGarage", Repeat("tap btnnextcar", 9), "tap btnCarlock",
            "tap btnYescar", "tap garagetohome", "tap btnWorld", "tap btnRacing", "tap btnrwbig", "tap 0 rblevel", "wait 1",
            "down btnAcce", "tilt 0.3", "wait 3", "where Player9", "where followcam", "up btnAcce", "wait 20", "where Player9",
            "where followcam");
        // Come to rest, the car keeps the camera behind its facing.
        Assert.InRange(Where(output, "followcam")[3], Where(output, "Player9")[3] - 15, Where(output, "Player9")[3] + 5);
        // The output is cut at the echo of "up btnAcce", so the following Where calls read the
        // positions taken while accelerating.
        output = output.Substring(0, output.IndexOf("> up btnAcce"));
        float[] car = Where(output, "Player9");
        float[] camera = Where(output, "followcam");
        Assert.True(camera[1] > car[1] + 2);
        Assert.InRange(camera[3], car[3] - 15, car[3] + 5);
        // This is the distance from camera to car along the car's heading in x and z. For example,
        // a car at (0, 0, 10) facing 0 and a camera at (0, 3, 1) give 0·0 + 9·1 = 9.
        float behind = (car[0] - camera[0]) * (float)System.Math.Sin(car[3] * System.Math.PI / 180) + (car[2] - camera[2]) * (float)System.Math.Cos(car[3] * System.Math.PI / 180);
        Assert.InRange(behind, 8, 10.5);
    }

    [Fact]
    public void ShakeStartsAfterItsDelayPausesAndResumes()
    {
        string output = Play("stuntmania", "enter shakezone SMcar0", "wait 0.4", "where rock", "wait 0.2", "where rock",
            "exit shakezone SMcar0", "where rock", "wait 0.5", "where rock", "enter shakezone SMcar0", "wait 0.3", "where rock",
            "wait 0.4", "where rock");
        string[] places = After(output, "where rock").Select(lines => lines[0]).ToArray();
        // Within the first 0.4 s after entering, the rock has not moved from the origin, so the
        // shake waits out its delay.
        Assert.Equal("rock at (0.00, 0.00, 0.00) facing 0.0", places[0]);
        Assert.NotEqual(places[0], places[1]);
        // After the car leaves, the rock keeps its place for the next 0.5 s.
        Assert.Equal(places[2], places[3]);
        Assert.Equal(places[3], places[4]);
        // Back in the zone, the rock holds still for the first 0.3 s and has moved by 0.7 s.
        Assert.NotEqual(places[4], places[5]);
    }
}
