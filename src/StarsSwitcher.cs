/*
 * Colours three star images from the shared star count each frame: the first N stars are yellow
 * and the rest white. For example, 2 stars makes Star1 and Star2 yellow and Star3 white. Values
 * outside 0 to 3 leave the colours as they were.
 */
using UnityEngine;
using UnityEngine.UI;

public class StarsSwitcher : MonoBehaviour {

public Image Star1;
public Image Star2;
public Image Star3;
private int YouHaveStars;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	    YouHaveStars=GameSystem.YouHaveStarsGS;
	    if(YouHaveStars==3){
	        Star3.color=Color.yellow;
	        Star2.color=Color.yellow;
	        Star1.color=Color.yellow;
	        }else{
	    if(YouHaveStars==2){
	        Star3.color=Color.white;
	        Star2.color=Color.yellow;
	        Star1.color=Color.yellow;
	        }else{
	    if(YouHaveStars==1){
	        Star3.color=Color.white;
	        Star2.color=Color.white;
	        Star1.color=Color.yellow;
	        }else {
	    if(YouHaveStars==0){
	        Star3.color=Color.white;
	        Star2.color=Color.white;
	        Star1.color=Color.white;
	    }	
	    	    }	}	
	    	    }
	}
}
