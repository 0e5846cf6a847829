using UnityEngine;

/// <summary>
/// Static counts shared across scenes, since statics keep their values between scene loads.
/// </summary>
public class CommonFunctions : MonoBehaviour{
  
    
    public static int totalLevelPages = 1;
    public static int totalLevels = 12; // round(0-N)For Levels
    
    public static int totalPlayerTrucks = 3;
   
}
