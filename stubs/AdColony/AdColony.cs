// Stand-in for the AdColony video ad package: it shows no ad. A zone is available once Configure
// has been given it, and ShowV4VC plays the rewarded video at once: started, finished, then the
// reward as a success for that zone.
using System;

public static class AdColony
{
    public static Action OnVideoStarted;
    public static Action<bool> OnVideoFinished;
    public static Action<bool, string, int> OnV4VCResult;
    public static Action<bool, string> OnAdAvailabilityChange;

    private static string[] zones = new string[0];

    public static void Configure(string version, string appId, string[] zoneIds)
    {
        zones = zoneIds;
        foreach (string zone in zoneIds)
        {
            OnAdAvailabilityChange(true, zone);
        }
    }

    public static bool IsV4VCAvailable(string zone)
    {
        return Array.IndexOf(zones, zone) >= 0;
    }

    public static void ShowV4VC(bool popup, string zone)
    {
        OnVideoStarted();
        OnVideoFinished(true);
        OnV4VCResult(true, zone, 1);
    }
}
