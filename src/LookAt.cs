/*
 * Every frame, turns this object to face the target picked by the CarNum value stored in
 * PlayerPrefs.
 */
using UnityEngine;

public class LookAt : MonoBehaviour
{
    private Transform Target;

    public Transform[] Targets;
    
    void Start()
    {
        
    }

    void Update()
    {
        // CarNum is one-based, so 1 selects Targets[0]. It must lie between 1 and Targets.Length
        // for the index to be in range.
        Target = Targets[PlayerPrefs.GetInt("CarNum") - 1];
        Vector3 look = Target.position - transform.position;
        Quaternion rotation = Quaternion.LookRotation(look);
        transform.rotation = rotation;
    }
}
