using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class ShowSliderValue : MonoBehaviour
{
    public void UpdateLabel(float value)
    {
        Text prefabText = GetComponent<Text>();
        if (prefabText != null)
        {
            // Expects a slider value from 0 to 1, so 0.456 shows as 46%.
            prefabText.text = Mathf.RoundToInt((value * 100)) + "%";
        }
    }
}
