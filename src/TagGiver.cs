using UnityEngine;

/// <summary>
/// Gives the same tag to this object and all its descendants when the scene starts.
/// </summary>
public class TagGiver : MonoBehaviour {


    /// <summary>
    /// Overwritten in Start, so any inspector assignment is replaced.
    /// </summary>
    public Transform[] Objects; 
    string Tag = "PlayerPrefToDisable";
    // Use this for initialization
    void Start () {
        //Get all Childe-Objects from Parent
        Objects = gameObject.GetComponentsInChildren<Transform>();

        //Set Tag for Childe-Objects
        for (int i = 0; i < Objects.Length; ++i)
        {
            Objects[i].tag = Tag;
        }

    }

   
}
