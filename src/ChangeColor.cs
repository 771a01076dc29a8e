/*
 * Edits the colour of this object's Renderer material, or of its Light when no Renderer is
 * present. One channel at a time comes from float callbacks such as sliders, and a random colour
 * is set when the object is clicked.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ChangeColor : MonoBehaviour, IPointerClickHandler
{
    void OnEnable()
    {
    }

    public void SetRed(float value)
    {
        OnValueChanged(value, 0);
    }

    public void SetGreen(float value)
    {
        OnValueChanged(value, 1);
    }

    public void SetBlue(float value)
    {
        OnValueChanged(value, 2);
    }

    /// <summary>
    /// Reads the current colour, replaces one channel and writes it back. With neither component
    /// present, it changes a local white colour that is then discarded.
    /// </summary>
    public void OnValueChanged(float value, int channel)
    {
        Color col = Color.white;
        if (GetComponent<Renderer>() != null)
        {
            col = GetComponent<Renderer>().material.color;
        }
        else if (GetComponent<Light>() != null)
        {
            col = GetComponent<Light>().color;
        }

        // The channel index follows Color's indexer: 0 is red, 1 green and 2 blue. For example,
        // SetGreen(0.5) on a white material yields (1, 0.5, 1, 1).
        col[channel] = value;

        if (GetComponent<Renderer>() != null)
        {
            GetComponent<Renderer>().material.color = col;
        }
        else if (GetComponent<Light>() != null)
        {
            GetComponent<Light>().color = col;
        }
    }

    /// <summary>
    /// Alpha is fixed at 1, so only the colour and brightness vary.
    /// </summary>
    public void OnPointerClick(PointerEventData data)
    {
        if (GetComponent<Renderer>() != null)
        {
            GetComponent<Renderer>().material.color = new Color(Random.value, Random.value, Random.value, 1.0f);
        }
        else if (GetComponent<Light>() != null)
        {
            GetComponent<Light>().color = new Color(Random.value, Random.value, Random.value, 1.0f);
        }
    }
}
