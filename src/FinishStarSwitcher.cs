/*
 * Shows one of three win objects to match the shared star count GameSystem.YouHaveStarsGS,
 * starting with the three-star object. For any other value, including 0, the object last shown
 * stays.
 */
using UnityEngine;

public class FinishStarSwitcher : MonoBehaviour {


public GameObject win1;
public GameObject win2;
public GameObject win3;



	void Start () {
	    win3.SetActive(true);
        win2.SetActive(false);
        win1.SetActive(false);
	}
	

	void Update () {
	    if(GameSystem.YouHaveStarsGS==3){
	            win3.active=true;
	            win2.active=false;
	            win1.active=false;
	        }else{
	    if(GameSystem.YouHaveStarsGS==2){
	            win3.active=false;
	            win2.active=true;
	            win1.active=false;
	        }else{
	    if(GameSystem.YouHaveStarsGS==1){
	            win3.active=false;
	            win2.active=false;
	            win1.active=true;
	    } }}
	}
}
