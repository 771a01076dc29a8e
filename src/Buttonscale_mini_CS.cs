/*
 * Each frame resizes the object's GUITexture pixel inset in proportion to screen width and keeps
 * its x and y, so the button stays the same share of the screen at any resolution.
 */
using UnityEngine;

public class Buttonscale_mini_CS : MonoBehaviour {

	public float Scale = 1.0f;
	public float Texturewidth = 128.0f;
	public float Textureheight = 128.0f;

	void Update () {
		GetComponent<GUITexture>().pixelInset = new Rect(GetComponent<GUITexture>().pixelInset.x, GetComponent<GUITexture>().pixelInset.y, Scale * Textureheight * Screen.width / 1000.0f, GetComponent<GUITexture>().pixelInset.height);
		// Example: Scale 1 and Texturewidth 128 give a width of 128 pixels on a 1000-pixel-wide
		// screen and 256 on a 2000-pixel-wide screen.
		GetComponent<GUITexture>().pixelInset = new Rect(GetComponent<GUITexture>().pixelInset.x, GetComponent<GUITexture>().pixelInset.y, Scale * Texturewidth * Screen.width / 1000.0f, GetComponent<GUITexture>().pixelInset.width);
	}
}
