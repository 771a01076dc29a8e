/*
 * Wraps Application.Quit in a public method that UI events can invoke.
 */
using UnityEngine;

public class ApplicationManager : MonoBehaviour {

	public void Quit()
    {
        Application.Quit();
    }
}
