/*
 * Keeps an on-screen Back button alive across scene loads. The button shows in any scene other
 * than the one active when it woke, and pressing it reloads that first scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class WP8NativePreviewBackButton : WPNFeaturePreview
{
    private string initalSceneName = "scene";

    public static WP8NativePreviewBackButton Create()
    {
        return new GameObject("BackButton").AddComponent<WP8NativePreviewBackButton>();
    }

    void Awake()
    {
        // Surviving scene loads lets the button follow into later scenes. The remembered name is
        // the scene active at Awake, which replaces the field's default value.
        DontDestroyOnLoad(gameObject);
        initalSceneName = SceneManager.GetActiveScene().name;
    }

    void OnGUI()
    {
        // The button is 120 by 48 pixels. It is placed 144 pixels in from the right edge and 24
        // from the top, which leaves a 24-pixel margin on both sides.
        float scale = 120;
        float x = Screen.width - scale * 1.2f;
        float y = scale * 0.2f;

        if (!SceneManager.GetActiveScene().name.Equals(initalSceneName))
        {
            Color oldColor = GUI.color;
            GUI.color = Color.green;

            if (GUI.Button(new Rect(x, y, scale, scale * 0.4f), "Back"))
            {
                SceneManager.LoadScene(initalSceneName);
            }
            // Restoring the colour keeps the green tint off any GUI drawn after this.
            GUI.color = oldColor;
        }
    }
}
