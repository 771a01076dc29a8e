/*
 * Each frame, shows the saved sound-effects volume times 100, rounded, with a percent sign. A
 * missing key shows "0%".
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundEffectsVolumeCoefText : MonoBehaviour {

    Text text;
    float coef;

    void Start()
    {

        text = gameObject.GetComponent<Text>();


    }


    void Update() {

        coef = Mathf.Round(PlayerPrefs.GetFloat("SoundEffectsVolume") * 100);
        text.text = coef.ToString() + "%";

    }
}
