/*
 * Works like the Awake-only variant, but rebuilds the key every frame, also in the editor, so
 * changes to TextID or to the saved language show up at once.
 */
using UnityEngine;
using UnityEngine.UI;


[ExecuteInEditMode]

public class TextFromIdUpdate : MonoBehaviour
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
	}
		// Update is called once per frame
		void Update ()
		{
            // Keeps TextID at 1 or higher, so 0 or -3 becomes 1 before the key is built.
            if (TextID < 1)
            {
                TextID = 1;
            }

       Library = Resources.Load("TextLibrary", typeof(TextLibrary)) as TextLibrary;

       // With the saved language "fr" and a TextID of 12, the key is "fr12".
       NameTextID = PlayerPrefs.GetString("LanguageName") + TextID.ToString();

       Text = Library.GetText(NameTextID);
	   text.text = Library.GetText(NameTextID);
		}
}
