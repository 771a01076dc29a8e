/*
 * Counts how many colliders tagged PlayerPrefToDisable are inside this trigger, adding one on
 * enter and subtracting one on exit.
 */
using UnityEngine;

public class TrigerCounter : MonoBehaviour
{
    public float TrigerCount;
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "PlayerPrefToDisable")
            TrigerCount += 1;        
    }

    
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "PlayerPrefToDisable")
            TrigerCount -= 1;
    }

}
