/*
 * SaveScreenshot subscribes ScreenshotReady to the ready event of ScreenshotMaker.Create() and
 * then requests a screenshot. The handler logs and unsubscribes itself.
 */
using UnityEngine;
using SA.Models;

public class WSAMultimediaManager
{
    public static void PickImageFromGallery()
    { }

    public static void SaveScreenshot()
    {
        // Subscribing before GetScreenshot is called puts the handler in place before the request
        // is made.
        ScreenshotMaker.Create().OnScreenshotReady += ScreenshotReady;
        ScreenshotMaker.Create().GetScreenshot();
    }

    private static void ScreenshotReady(Texture2D screenshot)
    {
        Debug.Log("[ScreenshotReady]");
        ScreenshotMaker.Create().OnScreenshotReady -= ScreenshotReady;
    }
}

public class WSAImagePickedResult
{ }
