// Stand-in for the Windows Phone native plug-in (not its code): the two types the WP8 scripts use.
using UnityEngine;

public enum WP8DialogResult { YES, NO, DECLINED }

/// <summary>Base of the plug-in's feature preview scripts; it adds nothing of its own here.</summary>
public class WPNFeaturePreview : MonoBehaviour { }
