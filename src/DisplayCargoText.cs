using UnityEngine;
using UnityEngine.UI;

public class DisplayCargoText : MonoBehaviour {

public Text CargoText;
private float RoundCargoText;

	// Update is called once per frame
	void Update () {
	    // Rounds to a whole percent, e.g. 66.7 shows as 67%.
	    RoundCargoText=Mathf.Round(GameSystem.TrigerCountPercentage);
	    CargoText.text=RoundCargoText.ToString()+"%";
	}
}
