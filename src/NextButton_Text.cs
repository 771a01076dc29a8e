/*
 * Labels a button each frame with TextLibrary entry 25 when LevelManager_Functions reports a next
 * level, and entry 2 otherwise. The entry is looked up by a key made from the language code and
 * the entry number.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class NextButton_Text : MonoBehaviour
{


    Text text;
    public static string NameTextID;
    public int TextID = 1;
    public string Text;


    TextLibrary Library;


    void Awake()
    {
        text = gameObject.GetComponent<Text>();
    }

    void Update()
    {

        //Default TextID
        if (TextID < 1)
        {
            TextID = 1;
        }

        //Get TextLibrary for CheckName
        Library = Resources.Load("TextLibrary", typeof(TextLibrary))
        as TextLibrary;


        //---------Levels----------

        //Copy from (Levels) TextID
        if (LevelManager_Functions.IsNextLevel())
        {
            TextID = 25;
        }
        else
        {
            TextID = 2;
        }

        // For example, code "de" with entry 2 gives the key "de2". NameTextID is static, so all
        // instances share the last key built.
        NameTextID = PlayerPrefs.GetString("LanguageName") + TextID.ToString();
        Text = Library.GetText(NameTextID);

    
        //Set Text
        text.text = Library.GetText(NameTextID); 
    }
}
