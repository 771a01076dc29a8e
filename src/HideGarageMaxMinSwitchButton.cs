/*
 * Hides MinButton when the stored car number is 1 and MaxButton when it equals MaxCars, matching
 * the 1..MaxCars clamp used when switching cars.
 */
using UnityEngine;

public class HideGarageMaxMinSwitchButton : MonoBehaviour {


public GameObject MinButton;
public GameObject MaxButton;

	void Update () {
	    if(PlayerPrefs.GetInt("CarNum")==1){
	        MinButton.active=false;
	        }else{
	        MinButton.active=true;
	        }
	    if(PlayerPrefs.GetInt("CarNum")==MainMenuPlayerPrefCheck.MaxCars){
	        MaxButton.active=false;
	        }else{
	         MaxButton.active=true;
	    }
	}
}
