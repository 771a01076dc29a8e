using UnityEngine;

public class SimpleRotate : MonoBehaviour {

	public int xSpeed;
	public int ySpeed = 20;
	public int zSpeed;

	// Update is called once per frame
	void Update () {
		// Speeds are degrees per second; the default 20 turns a full Y circle in 18 seconds.
		transform.Rotate(Time.deltaTime * xSpeed,Time.deltaTime * ySpeed,Time.deltaTime * zSpeed);
	}
}
