/*
 * Sets the attached UI Text once, when it wakes in play or edit mode, to the library entry whose
 * key is the saved language code followed by TextID.
 */
using UnityEngine;
using UnityEngine.UI;


[ExecuteInEditMode]

public class TextFromIdOnAwake : MonoBehaviour
{
	private Text text;

    //TEXT ID
    public int TextID = 1; 
    public static string NameTextID = null;
    public string Text = null;

    //LIBRARY
    TextLibrary Library;

    // Use this for initialization
    void Awake()
	{
       text = this.gameObject.GetComponent<Text>();
       Library = Resources.Load("TextLibrary", typeof(TextLibrary)) as TextLibrary;

       // With the saved language "de" and a TextID of 5, the key is "de5". NameTextID is static,
       // so every instance shares it.
       NameTextID = PlayerPrefs.GetString("LanguageName") + TextID.ToString();

       Text = Library.GetText(NameTextID);
	   text.text = Library.GetText(NameTextID);
	}
}
