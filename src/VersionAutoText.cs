/*
 * Writes "V " plus the application's version into this object's Text at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class VersionAutoText : MonoBehaviour {

	void Start ()
    {
     
        //Display VersionNumber
        gameObject.GetComponent<Text>().text = "V " + Application.version;
    }
	

}
