/*
 * Passes the star count stored in GameSystem to LevelManager_Functions whenever invoked.
 */
using UnityEngine;

public class SetStartForNextButton : MonoBehaviour {

	public void SetStartAndNextLevelLoad () {
		LevelManager_Functions.SetStars(GameSystem.YouHaveStarsGS);

	}
}
