/*
 * Draws a smoothed frame time in milliseconds and the matching frames per second as a dark blue
 * label centred at the top of the screen.
 */
using UnityEngine;

public class FPS : MonoBehaviour
{

    float deltaTime = 0.0f;

    void Update()
    {
        // An exponential moving average closes 10% of the gap to the newest frame time each frame.
        // Example: starting from 0, a 0.02 s frame gives 0.002, so the first readings show a very
        // high fps.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
    }

    void OnGUI()
    {
        int w = Screen.width, h = Screen.height;

        GUIStyle style = new GUIStyle();

        Rect rect = new Rect(0, 0, w, h * 2 / 100);
        style.alignment = TextAnchor.UpperCenter;
        // The font size is 5% of screen height with integer division, for example 54 pixels on a
        // 1080-pixel-high screen.
        style.fontSize = h * 5 / 100;
        style.normal.textColor = new Color(0.0f, 0.0f, 0.5f, 1.0f);
        float msec = deltaTime * 1000.0f;
        float fps = 1.0f / deltaTime;
        string text = string.Format("{0:0.0} ms ({1:0.} fps)", msec, fps);
        GUI.Label(rect, text, style);
    }
}
