using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Binds a Slider to "SoundEffectsVolume". The slider is loaded once and saved every frame.
/// </summary>
public class SoundEffectVolumeSlider : MonoBehaviour {

    Slider volume;

    void Start()
    {

        volume = gameObject.GetComponent<Slider>();

        // A missing key reads as 0, so the slider starts at zero on first use.
        volume.value = PlayerPrefs.GetFloat("SoundEffectsVolume");

    }


    void Update() {
            PlayerPrefs.SetFloat("SoundEffectsVolume", volume.value);
    }

}
