using UnityEngine;

public class RCCCreateAudioSource : MonoBehaviour {

    /// <summary>
    /// Adds a child object carrying a 3D AudioSource at go's position and rotation and returns that
    /// source.
    /// </summary>
    public static AudioSource NewAudioSource (GameObject go ,   string audioName , float minDistance , float maxRolloffDistance , float volume , AudioClip audioClip , 
	                                           bool loop , bool playNow , bool destroyAfterFinished ) {

		// Creating new empty gameobject.
		GameObject audioObject = new GameObject (audioName);
		audioObject.transform.position = go.transform.position;
		audioObject.transform.rotation = go.transform.rotation;
		audioObject.transform.parent = go.transform;
		
		// Creating new Audiosource to this object.
		audioObject.AddComponent<AudioSource>();
		
		// Setting parameters.
		audioObject.GetComponent<AudioSource>().minDistance = minDistance;
		audioObject.GetComponent<AudioSource>().maxDistance = maxRolloffDistance;
		audioObject.GetComponent<AudioSource>().volume = volume;
		audioObject.GetComponent<AudioSource>().clip = audioClip;
		audioObject.GetComponent<AudioSource>().loop = loop;
		// A spatialBlend of 1 makes the sound fully 3D, so minDistance and maxRolloffDistance
		// control how it fades with distance.
		audioObject.GetComponent<AudioSource>().spatialBlend = 1f;
		
		// If play now true, play audio.
		if (playNow)
			audioObject.GetComponent<AudioSource>().Play ();	

		// If destroyAfterFinished true, destroy object with delay.
		if (destroyAfterFinished) {
			// With a clip the object is removed once the clip length has passed; without a clip
			// there is nothing to wait for, so it is removed right away.
			if (audioClip)
				Destroy (audioObject, audioClip.length);
			else
				Destroy (audioObject);
		}

		audioObject.transform.SetParent(go.transform);

		// Returning created AudioSource.
		return audioObject.GetComponent<AudioSource> ();
	}
	
}
