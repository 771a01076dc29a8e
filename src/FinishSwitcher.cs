/*
 * Shows one of four result objects for the shared star count: win3, win2 or win1 for 3, 2 or 1
 * stars, and nowin for 0. Start shows win3 first, and a count outside 0 to 3 leaves the current
 * choice unchanged.
 */
using UnityEngine;

public class FinishSwitcher : MonoBehaviour {

private int YouHaveStars; 
 	
public GameObject nowin;
public GameObject win1;
public GameObject win2;
public GameObject win3;	
 	
	void Start () {
	    win3.SetActive(true);
        win2.SetActive(false);
        win1.SetActive(false);
        nowin.SetActive(false);
	}
	

	// Update is called once per frame
	void Update () {
	    	 	    YouHaveStars=GameSystem.YouHaveStarsGS;
	    if(YouHaveStars==3){
	            win3.active=true;
	            win2.active=false;
	            win1.active=false;
	            nowin.active=false;
	        }else{
	    if(YouHaveStars==2){
	            win3.active=false;
	            win2.active=true;
	            win1.active=false;
	            nowin.active=false;
	        }else{
	    if(YouHaveStars==1){
	            win3.active=false;
	            win2.active=false;
	            win1.active=true;
	            nowin.active=false;
	    }else{
	        if(YouHaveStars==0){
	            win3.active=false;
	            win2.active=false;
	            win1.active=false;
	            nowin.active=true;
	    } } }}	 	
	
	
	
	
	}
}
