/*
 * Shows only the car chosen by the stored CarNum among seven scene objects. Awake first
 * deactivates all of them and then CheckCar activates the one whose number matches.
 */
using UnityEngine;

public class CarStartSwitcher : MonoBehaviour {
private float Timer;
   
public GameObject CarNum1;
public GameObject CarNum2;
public GameObject CarNum3;
public GameObject CarNum4;
public GameObject CarNum5;
public GameObject CarNum6;
public GameObject CarNum7;


	// Use this for initialization
	void Awake () {
	    CarNum1.SetActive(false);
	    CarNum2.SetActive(false);
	    CarNum3.SetActive(false);
	    CarNum4.SetActive(false);
	    CarNum5.SetActive(false);
	    CarNum6.SetActive(false);
	    CarNum7.SetActive(false);
	    // Runs after every car has been deactivated, so a stored number outside 1 to 7 leaves no
	    // car active.
	    CheckCar ();
	}
	
	
    /// <summary>
    /// Each check is separate, but all of them read the same stored value, so at most one car is
    /// switched on.
    /// </summary>
    void CheckCar () {
        if(PlayerPrefs.GetInt("CarNum")==1) {
          CarNum1.SetActive(true);
        }

        if(PlayerPrefs.GetInt("CarNum")==2) {
          CarNum2.SetActive(true);
        }
        
       	if(PlayerPrefs.GetInt("CarNum")==3) {
          CarNum3.SetActive(true);
        }
        
      	if(PlayerPrefs.GetInt("CarNum")==4) {
          CarNum4.SetActive(true);
        }
        
	    if(PlayerPrefs.GetInt("CarNum")==5) {
	      CarNum5.SetActive(true);
	    }
	    
		if(PlayerPrefs.GetInt("CarNum")==6) {
	      CarNum6.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("CarNum")==7) {
	      CarNum7.SetActive(true);
		}

	}




}
