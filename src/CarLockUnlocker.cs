/*
 * On load, reads the player's earned star total and raises the saved "UnlockCars" value to the
 * highest car whose star threshold is reached. The checks run in ascending order, so the value
 * climbs one step at a time and is never lowered here.
 */
using UnityEngine;

public class CarLockUnlocker : MonoBehaviour
{
	private int Stars;
	
	public static int StarsToUnlockCar2 = 12;
	public static int StarsToUnlockCar3 = 24;
	public static int StarsToUnlockCar4 = 36;
	public static int StarsToUnlockCar5 = 48;
	public static int StarsToUnlockCar6 = 60;
	public static int StarsToUnlockCar7 = 72;
	
	void Awake()
	{
		Stars = LevelManager_Functions.GetEarnedStars();

		// Each threshold is inclusive because Stars is an int: with 30 stars, 30 > 11 and 30 > 23
		// both hold, so UnlockCars becomes 3.
		if(Stars > StarsToUnlockCar2-1 && PlayerPrefs.GetInt("UnlockCars") < 2)
		{
			PlayerPrefs.SetInt("UnlockCars", 2);
		}
		
		if(Stars > StarsToUnlockCar3-1 && PlayerPrefs.GetInt("UnlockCars") < 3)
		{
			PlayerPrefs.SetInt("UnlockCars", 3);
		}
		
		if(Stars > StarsToUnlockCar4-1 && PlayerPrefs.GetInt("UnlockCars") < 4)
		{
			PlayerPrefs.SetInt("UnlockCars", 4);
		}
		
		if(Stars > StarsToUnlockCar5-1 && PlayerPrefs.GetInt("UnlockCars") < 5)
		{
			PlayerPrefs.SetInt("UnlockCars", 5);
		}
		
		if(Stars > StarsToUnlockCar6-1 && PlayerPrefs.GetInt("UnlockCars") < 6)
		{
			PlayerPrefs.SetInt("UnlockCars", 6);
		}
		
		if(Stars > StarsToUnlockCar7-1 && PlayerPrefs.GetInt("UnlockCars") < 7)
		{
			PlayerPrefs.SetInt("UnlockCars", 7);
		}
	}
	
}
