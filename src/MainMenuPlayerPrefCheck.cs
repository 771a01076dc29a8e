using UnityEngine;

public class MainMenuPlayerPrefCheck : MonoBehaviour {
	/// <summary>
	/// Upper bound for CarNum across the garage scripts; adding a car means raising this and wiring
	/// the extra slots.
	/// </summary>
	public static int MaxCars=7;
    public static int MenuLevels=9;
    
	/// <summary>
	/// Writes defaults only for keys that are missing, so values the player already set survive
	/// each launch.
	/// </summary>
	void Awake () {

	
		                                                                        //CarNum does this player pref already exists?
		if(!PlayerPrefs.HasKey("CarNum"))                                              
        {
            PlayerPrefs.SetInt("CarNum", 1);	
        }	else {       
        }	
	
		                                                                        //ControlType does this player pref already exists?
		if(!PlayerPrefs.HasKey("ControlType"))                                              
        {
            PlayerPrefs.SetInt("ControlType", 1);	
        }	else {       
        }		

		                                                                        //UnlockCars does this player pref already exists?
		if(!PlayerPrefs.HasKey("UnlockCars"))                                              
        {
            PlayerPrefs.SetInt("UnlockCars", 1);	
        }	else {       
        }		
        
                                                                               //AutoRevers does this player pref already exists?
		if(!PlayerPrefs.HasKey("AutoRevers"))                                              
        {
            PlayerPrefs.SetInt("AutoRevers", 1);	
        }	else {       
        }
                       
                                                                               //AutoTransmission does this player pref already exists?
		if(!PlayerPrefs.HasKey("AutoTransmission"))
        {
            PlayerPrefs.SetInt("AutoTransmission", 1);
        }	else {
        }

                                                                                  //Volume does this player pref already exists?
		if(!PlayerPrefs.HasKey("SoundEffectsVolume"))
        {
            PlayerPrefs.SetFloat("SoundEffectsVolume", 1.0F);	
        }	else {
        }
     
                                                                                  //Sensitivity does this player pref already exists?
		if(!PlayerPrefs.HasKey("Sensitivity"))
        {
            PlayerPrefs.SetFloat("Sensitivity", 0.5F);	
        }	else {
        }

                                                                                //TreeDistance does this player pref already exists?
		if(!PlayerPrefs.HasKey("TreeDistance"))                                              
        {
            PlayerPrefs.SetInt("TreeDistance", 0);	
        }	else {       
        }
        
                                                                        //Ads does this player pref already exists?
		if(!PlayerPrefs.HasKey("UnityAds"))                                              
        {
            PlayerPrefs.SetInt("UnityAds", 1);	
        }	else {       
        }
		
                                                                                 //Does this player pref already exists?
		if(!PlayerPrefs.HasKey("ShadowQualityNum"))                                              
        {
            PlayerPrefs.SetInt("ShadowQualityNum", 0);	
            // Quality is forced to the lowest level only on the first run, alongside the default
            // shadow setting.
            QualitySettings.SetQualityLevel(0);
        }	else {       
        }

	}


}
