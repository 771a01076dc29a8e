/*
 * Brings the car chosen by the stored CarNum into the scene at start. For numbers 1 to 3 it
 * instantiates a copy of that car's object and destroys the referenced objects of the other cars
 * among 1 to 8. For numbers 4 to 10 it only activates the matching object.
 */
using UnityEngine;

public class CarPrefabChanger : MonoBehaviour {
   
public GameObject CarNum1;
public GameObject CarNum2;
public GameObject CarNum3;
public GameObject CarNum4;
public GameObject CarNum5;
public GameObject CarNum6;
public GameObject CarNum7;
public GameObject CarNum8;
public GameObject CarNum9;
public GameObject CarNum10;

	void Awake () {
	}
	
	void Start () {
	    // Instantiate makes a copy, so the referenced CarNum1 object itself stays as it is; only
	    // the objects of the other cars are destroyed.
	    if(PlayerPrefs.GetInt("CarNum")==1) {
	      Instantiate(CarNum1);
	      Destroy(CarNum2);
	      Destroy(CarNum3);
	      Destroy(CarNum4);
	      Destroy(CarNum5);
	      Destroy(CarNum6);
	      Destroy(CarNum7);
	      Destroy(CarNum8);
	    }
	    
	    if(PlayerPrefs.GetInt("CarNum")==2) {
	      Destroy(CarNum1);
	      Instantiate(CarNum2);
	      Destroy(CarNum3);
	      Destroy(CarNum4);
	      Destroy(CarNum5);
	      Destroy(CarNum6);
	      Destroy(CarNum7);
	      Destroy(CarNum8);
	    }
	    
	    if(PlayerPrefs.GetInt("CarNum")==3) {
	      Destroy(CarNum1);
	      Destroy(CarNum2);
	      Instantiate(CarNum3);
	      Destroy(CarNum4);
	      Destroy(CarNum5);
	      Destroy(CarNum6);
	      Destroy(CarNum7);
	      Destroy(CarNum8);
	    }

        // From here the choice is made by activation alone: nothing is instantiated or destroyed
        // for numbers 4 to 10, and the other car objects keep their state.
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
		
		if(PlayerPrefs.GetInt("CarNum")==8) {
	      CarNum8.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("CarNum")==9) {
	      CarNum9.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("CarNum")==10) {
	      CarNum10.SetActive(true);
		}		
		
		
		
	}
}
