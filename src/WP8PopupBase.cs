/*
 * Holds the title, message and result callback shared by the WP8 popups.
 */
using System;
using UnityEngine;

public class WP8PopupBase : MonoBehaviour
{
    public string title;
    public string message;

    /// <summary>
    /// The empty default delegate means invoking OnComplete with no handler attached does not
    /// throw.
    /// </summary>
    public Action<WP8DialogResult> OnComplete = delegate(WP8DialogResult obj) { };
}
