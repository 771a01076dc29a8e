/*
 * A two-button popup. Create builds a new GameObject carrying it. Each button handler reports YES
 * or NO through OnComplete and then destroys that object.
 */
using UnityEngine;

public class WP8Dialog : WP8PopupBase
{
    // internal initialize
    public static WP8Dialog Create(string title, string message)
    {
        // Each call makes its own GameObject, so several dialogs can exist at once.
        WP8Dialog dialogObject = new GameObject("WP8Dialog").AddComponent<WP8Dialog>();
        dialogObject.title = title;
        dialogObject.message = message;
        
        dialogObject.init();

        return dialogObject;
    }

    public void init()
    {
    }

    public void OnOkDel()
    {
        // OnComplete runs first. Unity carries out Destroy at the end of the frame, so handlers
        // still see the object.
        OnComplete(WP8DialogResult.YES);
        Destroy(gameObject);
    }

    public void OnCancelDel()
    {
        OnComplete(WP8DialogResult.NO);
        Destroy(gameObject);
    }
}
