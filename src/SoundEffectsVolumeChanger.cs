/*
 * Sets this object's AudioSource volume once at startup. With no saved sound-effects volume it
 * uses MaxVolume, otherwise the saved value times MaxVolume.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundEffectsVolumeChanger : MonoBehaviour {

    public float MaxVolume;


    void Awake()
    {

        if (!PlayerPrefs.HasKey("SoundEffectsVolume")) {

            gameObject.GetComponent<AudioSource>().volume = MaxVolume;
        }


    }


    void Start () {


        if (PlayerPrefs.HasKey("SoundEffectsVolume"))
        {
            // For example, 0.5 saved with a MaxVolume of 0.8 gives 0.4.
            gameObject.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("SoundEffectsVolume") * MaxVolume;
        }
    }

    
  
}
