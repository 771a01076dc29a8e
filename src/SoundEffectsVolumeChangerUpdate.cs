/*
 * Sets the AudioSource to MaxVolume at start when no sound-effects volume is saved. Once one is
 * saved, it applies the saved value times MaxVolume every frame, so slider moves take effect at
 * once.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundEffectsVolumeChangerUpdate : MonoBehaviour {

    public float MaxVolume;

    void Start()
    {

        if (!PlayerPrefs.HasKey("SoundEffectsVolume")) {

            gameObject.GetComponent<AudioSource>().volume = MaxVolume;
        }


    }


    void Update () {

        if (PlayerPrefs.HasKey("SoundEffectsVolume"))
        {
            gameObject.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("SoundEffectsVolume") * MaxVolume;
        }
    }
}
