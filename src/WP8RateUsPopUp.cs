/*
 * A rate-us popup built like the dialog. Create attaches it to a new GameObject. Accepting reports
 * YES and cancelling reports DECLINED, and then the object is destroyed.
 */
using UnityEngine;

public class WP8RateUsPopUp : WP8PopupBase
{
    // internal initialize
    public static WP8RateUsPopUp Create(string title, string message)
    {
        WP8RateUsPopUp messageObject = new GameObject("WP8RateUsPopUp").AddComponent<WP8RateUsPopUp>();
        messageObject.title = title;
        messageObject.message = message;

        messageObject.init();

        return messageObject;
    }

    public void init()
    {
    }

    public void OnOkDel()
    {
        OnComplete(WP8DialogResult.YES);
        Destroy(gameObject);
    }

    public void OnCancelDel()
    {
        // Cancelling reports DECLINED here, where WP8Dialog reports NO.
        OnComplete(WP8DialogResult.DECLINED);
        Destroy(gameObject);
    }
}
