/*
 * Holds game-wide state as public static fields that any script can read or write without a
 * reference to this component, such as touch inputs, level outcome flags, cargo counts, map and
 * crane positions, and settings. Because they are static, the values outlive scene loads. Awake
 * resets only the per-level outcome and control flags and reloads frame rate and sensitivity from
 * PlayerPrefs, so every other field keeps whatever value was last assigned.
 */
using UnityEngine;

public class GameSystem : MonoBehaviour
{
    public static float TouchThrottleGS;
    public static float TouchBrakeGS;
    /// <summary>
    /// This initializer runs once, when the class is first used, not on each Awake, so steering
    /// input is not reset between levels.
    /// </summary>
    public static float TouchSteerGS = 0;
    public static int CamNumGS;
    public static bool LevelFinished;
    public static bool LevelFailed;
    public static bool GargoLooseFail;
    public static int FinishCrossedGS;
    public static bool CarUnderWater;
    public static bool ActiveControl;
    public static bool CraneEnable;
    public static bool UnderCrane;
    public static bool UnderStartCrane;
    public static int CargoInCar;
    public static int CargoLose;
    public static int Mission;

    public static float MapCentrePositionX;
    public static float MapCentrePositionZ;
    public static float MapMoveScale;
    public static float CarPosotionX;
    public static float CarPosotionZ;
    public static float CarRotationY;
    public static float StartCranePosotionX;
    public static float StartCranePosotionZ;
    public static float FinishCranePosotionX;
    public static float FinishCranePosotionZ;
    public static float SunIntensity;
    public static bool LigtingOn;
    public static float SoundsVolume;
    public static int YouHaveStarsGS;
    public static int NewCarUnlocked;
    public static float TimerGS;
    public static int TimerTextGS;
    public static float TrigerCountPercentage;
    public static float TrigerCountPercentageLosed;
    public static bool GearUp;
    public static bool GearDown;
    public static int ControlType;
    public static int AutoTransmission;
    public static int AutoRevers;
    public static float Sensitivity;
    public static float rpmrate;
    public static bool InternetOn;
    
    /// <summary>
    /// Clears the failed, finished, finish-crossed, underwater and cargo-loss state and re-enables
    /// control, since these statics otherwise carry over from the previous level.
    /// </summary>
    private void Awake()
    {
        LevelFailed = false;
        LevelFinished = false;
        FinishCrossedGS = 0;
        CarUnderWater = false;
        ActiveControl = true;
        CargoLose = 0;
        GargoLooseFail = false;
        // PlayerPrefs.GetInt returns 0 when no FrameRate key is saved. StartParam reads the same
        // key with a default of 60.
        Application.targetFrameRate = PlayerPrefs.GetInt("FrameRate");
        // Sensitivity likewise becomes 0 when no key has been saved.
        Sensitivity = PlayerPrefs.GetFloat("Sensitivity");        
    }

    void Update()
    {        
    }
}
