using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the raw stored "rotator" and "TouchSteerGS" strings. An unset key shows as empty text.
/// </summary>
public class ShowControl : MonoBehaviour {

	public Text CargoText;
	public Text CargoText2;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		CargoText.text = PlayerPrefs.GetString("rotator");
		CargoText2.text = PlayerPrefs.GetString("TouchSteerGS");
	}
}
