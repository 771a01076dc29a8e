/*
 * Each frame, advances a frame counter that cycles through one to six trailing dots, then appends
 * the current dots to TextLibrary entry 27 in the saved language. The result is an animated label
 * on this object's Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Loading_Text : MonoBehaviour
{
    private Text text;

    private string dots;

    private int timer = 0;
    private void Update()
    {
        // Counts frames, not seconds, so the animation speed follows the frame rate.
        timer = timer + 1;

        if (timer == 1) { dots = "."; }
        if (timer == 20) { dots = ".."; }
        if (timer == 40) { dots = "..."; }
        if (timer == 60) { dots = "...."; }
        if (timer == 80) { dots = "....."; }
        // Example: frames 1–19 show ".", 20–39 "..", and so on up to 80–99 ".....". At 100, six
        // dots show for that one frame and the timer resets to 0, so the next frame starts again
        // at ".".
        if (timer == 100) { dots = "......"; timer = 0; }

        string Language = PlayerPrefs.GetString("LanguageName", "");
        text = this.gameObject.GetComponent<Text>();

        if (Language == "en") { text.text = TextLibrary.en27 + dots; }
        if (Language == "sp") { text.text = TextLibrary.sp27 + dots; }
        if (Language == "de") { text.text = TextLibrary.de27 + dots; }
        if (Language == "fr") { text.text = TextLibrary.fr27 + dots; }
        if (Language == "pt") { text.text = TextLibrary.pt27 + dots; }
        if (Language == "it") { text.text = TextLibrary.it27 + dots; }
        if (Language == "zh") { text.text = TextLibrary.zh27 + dots; }
        if (Language == "ja") { text.text = TextLibrary.ja27 + dots; }
        if (Language == "ko") { text.text = TextLibrary.ko27 + dots; }
        if (Language == "ru") { text.text = TextLibrary.ru27 + dots; }
        if (Language == "uk") { text.text = TextLibrary.uk27 + dots; }
        if (Language == "ar") { text.text = TextLibrary.ar27 + dots; }
    }
}
