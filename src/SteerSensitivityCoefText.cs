using UnityEngine;
using UnityEngine.UI;

public class SteerSensitivityCoefText : MonoBehaviour {


	private Text text;

	private float coef;

	// Use this for initialization
	void Start () 
	{
		text = gameObject.GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () 
	{

		// Maps a slider value to a percentage: 0.25 becomes 0%, 0.75 becomes 100%.
		coef = Mathf.Round ((PlayerPrefs.GetFloat ("Sensitivity") * 100 - 25) * 2);

		
			text.text = coef.ToString () + "%";





	}
}
