/*
 * On Start, saves GameSystem.YouHaveStarsGS as the current level's stars, and unlocks the next
 * level when it is positive.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelManager_SetStarsOnEnable : MonoBehaviour
{
	void Start ()
	{
		LevelManager_Functions.SetStars(GameSystem.YouHaveStarsGS);
		if (GameSystem.YouHaveStarsGS > 0)
		{
			LevelManager_Functions.UnlockNextLevel();
		}
	}
}
