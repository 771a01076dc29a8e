/*
 * Loads the saved music volume into this slider at start, and writes the slider back to
 * PlayerPrefs whenever the two differ.
 */
using UnityEngine;
using UnityEngine.UI;

public class MusicVolumeSlider : MonoBehaviour {

    Slider volume;

    void Start()
    {

        volume = gameObject.GetComponent<Slider>();

        // Without a saved key, the slider keeps its editor value.
        if (PlayerPrefs.HasKey("MusicVolume"))
        {
            volume.value = PlayerPrefs.GetFloat("MusicVolume");
        }
    }

    void Update() {

        if (PlayerPrefs.GetFloat("MusicVolume") != volume.value)
        {
            PlayerPrefs.SetFloat("MusicVolume", volume.value);
        }
	}
}
