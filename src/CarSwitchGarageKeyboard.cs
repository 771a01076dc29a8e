/*
 * Lets the horizontal axis step the stored car number once per press, within 1..MaxCars. A full
 * right reading adds one and a full left reading subtracts one.
 */
using UnityEngine;

public class CarSwitchGarageKeyboard : MonoBehaviour {

	private bool m_isAxisInUse = false;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	if(Input.GetAxisRaw("Horizontal")==1 && m_isAxisInUse==false) {
	NextCar();
	m_isAxisInUse=true;
	}

	    if(Input.GetAxisRaw("Horizontal")==-1 && m_isAxisInUse==false) {
	NextPrev();
	m_isAxisInUse=true;
	}
	
	    // Any reading other than exactly 1 or -1, including partial values, re-arms the axis for
	    // the next step.
	    if(Input.GetAxisRaw("Horizontal")!=1 && Input.GetAxisRaw("Horizontal")!=-1)
	{
    m_isAxisInUse = false;
	}
	}
	
	
	void NextCar() {
		PlayerPrefs.SetInt("CarNum", Mathf.Clamp(PlayerPrefs.GetInt("CarNum") + 1, 1, MainMenuPlayerPrefCheck.MaxCars));
	}
	
	void NextPrev() {
		PlayerPrefs.SetInt("CarNum", Mathf.Clamp(PlayerPrefs.GetInt("CarNum") -1, 1, MainMenuPlayerPrefCheck.MaxCars));
	}
}
