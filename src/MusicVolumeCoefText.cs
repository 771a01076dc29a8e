/*
 * Shows the saved music volume as a whole percentage each frame, for example 0.5 as "50%".
 */
using UnityEngine;
using UnityEngine.UI;

public class MusicVolumeCoefText : MonoBehaviour {

    Text text;
    float coef;

    void Start()
    {

        // Cached once. Start runs before the first Update.
        text = gameObject.GetComponent<Text>();


    }


    void Update() {

            // Rounded, so 0.995 shows as 100 rather than 99.
            coef = Mathf.Round(PlayerPrefs.GetFloat("MusicVolume") * 100);
            text.text = coef.ToString() + "%";
        
	}
}
