/*
 * Drives the end-of-level UI from shared GameSystem flags. Start collects objects by two tags,
 * sets FinishCrossedGS to 0 and hides the leaderboard. Each frame, LevelFinished shows the
 * leaderboard and switches the listed and tagged objects. Water, level failure, cargo loss or an
 * expired timer show the fail screen and turn off control.
 */
using UnityEngine;

public class FinishFailEnableCheck : MonoBehaviour {

public GameObject[] ObjToDisable;
public GameObject[] ObjToEnable;
public GameObject LeadeboardEnable;
    private GameObject[] ObjArrayToDisable;
    private GameObject[] ObjArrayToEnable;
    public GameObject FailScreen;
    public GameObject TimerText;
    public GameObject CargoText;
    
	void Start () {
	    // Tag lookup only finds active objects, so tagged objects must be active when Start runs
	    // if they are to be switched later.
	    ObjArrayToDisable = GameObject.FindGameObjectsWithTag ("PlayerPrefToDisable");
	    ObjArrayToEnable = GameObject.FindGameObjectsWithTag ("PlayerPrefToEnable");
	    GameSystem.FinishCrossedGS = 0;
	    LeadeboardEnable.SetActive(false);
	    }
	
	void Update () {
	    if(GameSystem.LevelFinished){
	        LeadeboardEnable.SetActive(true);
	        for(int i=0; i<ObjToDisable.Length; i++){
              ObjToDisable[i].SetActive(false);  
              }
	        for(int i=0; i<ObjToEnable.Length; i++){
              ObjToEnable[i].SetActive(true);  
              } 	        
	       for(int i=0; i<ObjArrayToDisable.Length; i++){
              ObjArrayToDisable[i].SetActive(false);  
              }
	        for(int i=0; i<ObjArrayToEnable.Length; i++){
              ObjArrayToEnable[i].SetActive(true);  
              }    
	    }
	    if(GameSystem.FinishCrossedGS==1){
	       LeadeboardEnable.SetActive(true); 
	    }
	    if(GameSystem.CarUnderWater || GameSystem.LevelFailed){
	       FailScreen.SetActive(true); 
	       GameSystem.ActiveControl=false;
	       }
	    if(GameSystem.GargoLooseFail){
	       FailScreen.SetActive(true); 
	       GameSystem.ActiveControl=false;
	       CargoText.SetActive(true);
	    }
	    // Skipped when LevelFailed or cargo loss is already set, so the timer text appears only
	    // when time ran out without those failures.
	    if(GameSystem.TimerGS < 0 && !GameSystem.LevelFailed && !GameSystem.GargoLooseFail) {
	       FailScreen.SetActive(true);
	       TimerText.SetActive(true);
	       GameSystem.ActiveControl=false;
	    }   
	} 
}
