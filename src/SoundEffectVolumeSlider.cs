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

        // A missing key reads as full volume, the first-start default.
        volume.value = PlayerPrefs.GetFloat("SoundEffectsVolume", 1.0F);

    }


    void Update() {
            PlayerPrefs.SetFloat("SoundEffectsVolume", volume.value);
    }

}
