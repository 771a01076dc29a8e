/*
 * At start, writes the earned star total from LevelManager_Functions into the assigned Text. It
 * does not refresh the label later.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.EventSystems;

public class StartCounter : MonoBehaviour 
{    
    public Text StarText;

    void Start () 
    {        
        StarText.text = LevelManager_Functions.GetEarnedStars().ToString();        
    }

    void Update () 
    {
        
    }

}
