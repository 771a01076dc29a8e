/*
 * Switches the label to the Dark material once this object's Button is non-interactable, and
 * nothing here switches it back.
 */
using UnityEngine.UI;
using UnityEngine;

public class UiShopTextDisabler : MonoBehaviour 
{
    public Material White;
    public Material Dark;
    public Text Text;

	void Start () 
    {
	
	}

    void Update()
    {
        if (gameObject.GetComponent<Button>().interactable == false)
        { Text.material = Dark; }
    }

}
