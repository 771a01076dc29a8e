/*
 * Plays one sound a single time when the level is finished. At start it picks one of three clips
 * from the stored car number. Then each frame it waits for GameSystem.FinishCrossedGS to equal 1.
 */
using UnityEngine;

public class BeepSoundChanger : MonoBehaviour {

    private AudioSource Sound;
    public AudioClip AudioClip1;                                        //Puck
    public AudioClip AudioClip2;                                       //Tochka
    public AudioClip AudioClip3;                                       //P

    /// <summary>
    /// Cleared after the first play so the clip is not restarted on every later frame while the
    /// finish value stays 1.
    /// </summary>
    private bool FirtsPlay=true;

	void Start () {
	    Sound=gameObject.GetComponent<AudioSource>();
        // Cars 1–2 get the first clip, 3–4 the second and 5–6 the third; any other number keeps
        // the clip set on the AudioSource in the scene.
        if(( PlayerPrefs.GetInt("CarNum") == 1 ) || ( PlayerPrefs.GetInt("CarNum") == 2 )) {
	        gameObject.GetComponent<AudioSource>().clip = AudioClip1;
	    }
        if(( PlayerPrefs.GetInt("CarNum") == 3 ) || ( PlayerPrefs.GetInt("CarNum") == 4 )) {
	        gameObject.GetComponent<AudioSource>().clip = AudioClip2;
	    }
        if(( PlayerPrefs.GetInt("CarNum") == 5 ) || ( PlayerPrefs.GetInt("CarNum") == 6 )) {
	        gameObject.GetComponent<AudioSource>().clip = AudioClip3;
	    }
	}

	void Update () {
	    if((GameSystem.FinishCrossedGS == 1) && FirtsPlay){
	        Sound.Play();
	        FirtsPlay=false;
	        }
	}
}
