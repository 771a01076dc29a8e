/*
 * Hides this object's renderer once it is at least a set distance from a camera, checking again on
 * every physics step.
 */
using UnityEngine;

public class QT_DistanceDropout : MonoBehaviour {

	public Camera CustomCamera;
	public float DistanceFromCamera = 25f;

	void FixedUpdate () {
		// With no custom camera assigned it falls back to Camera.main; the test is inclusive, so
		// at exactly 25 units the renderer is off.
		if(CustomCamera)
		{
			if(Vector3.Distance(CustomCamera.transform.position, transform.position) >= DistanceFromCamera) gameObject.GetComponent<Renderer>().enabled = false;
			else gameObject.GetComponent<Renderer>().enabled = true;
		}
		else
		{
			if(Vector3.Distance(Camera.main.transform.position, transform.position) >= DistanceFromCamera) gameObject.GetComponent<Renderer>().enabled = false;
			else gameObject.GetComponent<Renderer>().enabled = true;
		}
	}
}
