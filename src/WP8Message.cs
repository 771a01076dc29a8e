/*
 * A one-button popup. Create attaches it to a new GameObject with the given title and message. The
 * callback reports YES through OnComplete and destroys the object.
 */
using UnityEngine;

public class WP8Message : WP8PopupBase
{

    // internal initialize
    public static WP8Message Create(string title, string message)
    {
        WP8Message messageObject = new GameObject("WP8Message").AddComponent<WP8Message>();
        messageObject.title = title;
        messageObject.message = message;

        // Title and message are set before init is called, so init can read them.
        messageObject.init();

        return messageObject;
    }

    public void init()
    {
    }

    public void onPopUpCallBack()
    {
        OnComplete(WP8DialogResult.YES);
        Destroy(gameObject);
    }
}
