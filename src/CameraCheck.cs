/*
 * Switches between three camera objects to follow the shared camera number GameSystem.CamNumGS,
 * activating the matching one and deactivating the other two. All three are turned off while
 * GameSystem.CraneEnable is true.
 */
using UnityEngine;

public class CameraCheck : MonoBehaviour {

public GameObject Cam1;
public GameObject Cam2;
public GameObject Cam3;
/// <summary>
/// Last camera number applied. The crane branch resets it to 0, so once the crane is off the shared
/// number differs again and its camera is switched back on.
/// </summary>
private int CurrentCamera;

	void Update () {
	    if(GameSystem.CamNumGS!=CurrentCamera){
	    if(GameSystem.CamNumGS==1){
	        Cam1.SetActive(true);
	        Cam2.SetActive(false);
	        Cam3.SetActive(false);
	        CurrentCamera=1;}
	     if(GameSystem.CamNumGS==2){
	        Cam1.SetActive(false);
	        Cam2.SetActive(true);
	        Cam3.SetActive(false);
	        CurrentCamera=2;}
	     if(GameSystem.CamNumGS==3){
	        Cam1.SetActive(false);
	        Cam2.SetActive(false);
	        Cam3.SetActive(true);
	        CurrentCamera=3;}
	        }
	    if(GameSystem.CraneEnable){
	        Cam1.SetActive(false);
	        Cam2.SetActive(false);
	        Cam3.SetActive(false);
	        CurrentCamera=0;
	        
	    }
	}
}
