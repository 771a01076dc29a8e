/*
 * Button handlers that move the stored car number one step up or down, clamped to
 * 1..MainMenuPlayerPrefCheck.MaxCars. Each call plays this object's AudioSource, even when the
 * clamp leaves the number unchanged.
 */
using UnityEngine;

public class CarSwitchGarage : MonoBehaviour {

	
	public void NextCar() {
		PlayerPrefs.SetInt("CarNum", Mathf.Clamp(PlayerPrefs.GetInt("CarNum") + 1, 1, MainMenuPlayerPrefCheck.MaxCars));
		GetComponent<AudioSource>().Play();
	}
	
	public void NextPrev() {
		PlayerPrefs.SetInt("CarNum", Mathf.Clamp(PlayerPrefs.GetInt("CarNum") -1, 1, MainMenuPlayerPrefCheck.MaxCars));
		GetComponent<AudioSource>().Play();
	}
}
