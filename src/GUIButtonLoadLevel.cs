/*
 * Loads scene LevelNum by build index when this object's collider is clicked, or while any touch
 * rests without moving over the leftTurnButton texture.
 */
using UnityEngine;

public class GUIButtonLoadLevel : MonoBehaviour {

public GUITexture leftTurnButton;	
public int LevelNum;

	void OnMouseDown () {
	  		Application.LoadLevel(LevelNum);
	
	}
	
	
void Update() {
	foreach(Touch touch in Input.touches) {
		if(touch.phase == TouchPhase.Stationary) {
			if(leftTurnButton.HitTest(touch.position)) {
					  		Application.LoadLevel(LevelNum);
			}
		}
	}
}	
	
}
