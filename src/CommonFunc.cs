using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Static counts shared across scenes, since statics keep their values between scene loads.
/// </summary>
public class CommonFunc : MonoBehaviour{
  
    
    public static int totalLevelPages = 1;
    public static int totalLevels = 12; // round(0-N)For Levels
    
    public static int totalPlayerTrucks = 3;

    public static int totalRacingBeglevel = 10;
    public static int totalRacingInterlevel = 10;
    public static int totalRacetimeBeglevel = 10;
    public static int totalRacetimeInterlevel = 10;
    public static int totalRacetimeExpertlevel = 10;
    public static int totalIntheSkylevel = 10;
    public static int totalSMlevel = 20;

    // Lock flags by key, such as "RBlevel3locked" or "PlayerCar5locked": "yes" while locked, "no"
    // once open. Each change is kept in PlayerPrefs so that it lasts.
    private static Dictionary<string, string> gameDictionary = new Dictionary<string, string>();

    public static string getGameDictionaryData(string key)
    {
        return gameDictionary[key];
    }

    public static void changeGameDictionary(string key, string value)
    {
        gameDictionary[key] = value;
        PlayerPrefs.SetString(key, value);
    }

    // On the first start every list opens with its first entry and locks the rest; a flag already
    // stored is kept.
    public static void savePlayerData()
    {
        forEachLock((key, first) => {
            if (!PlayerPrefs.HasKey(key))
            {
                PlayerPrefs.SetString(key, first ? "no" : "yes");
            }
        });
    }

    public static void getPlayerData()
    {
        forEachLock((key, first) => gameDictionary[key] = PlayerPrefs.GetString(key));
    }

    private static void forEachLock(System.Action<string, bool> action)
    {
        string[] lists = { "RBlevel", "RIlevel", "RTBlevel", "RTIlevel", "RTElevel", "ISlevel", "SMlevel", "PlayerCar" };
        int[] counts = { totalRacingBeglevel, totalRacingInterlevel, totalRacetimeBeglevel, totalRacetimeInterlevel, totalRacetimeExpertlevel, totalIntheSkylevel, totalSMlevel, 12 };
        for (int list = 0; list < lists.Length; list++)
        {
            for (int i = 0; i < counts[list]; i++)
            {
                action(lists[list] + i.ToString() + "locked", i == 0);
            }
        }
    }

    public static bool CheckInternetConnection()
    {
        return Application.internetReachability != NetworkReachability.NotReachable;
    }

    // The banner is asked for once, shown on menus and hidden in play; the interstitial comes between levels.
    public static void bannerAd()
    {
        AdNetwork.RequestBanner();
    }

    public static void showAdmob()
    {
        AdNetwork.ShowBanner();
    }

    public static void hideAdmob()
    {
        AdNetwork.HideBanner();
    }

    public static void showTurnAds()
    {
        AdNetwork.ShowInterstitial();
    }
   
}
