/*
 * Counts how many player, car or "PlayerPrefToDisable" colliders are inside this trigger and
 * publishes whether anything is under the crane, on this component and in GameSystem's shared
 * flags. A counter is used so that one of several overlapping colliders leaving does not end the
 * state. When the count falls to zero, crane mode is switched off as well. StartCrane marks the
 * crane whose state also drives GameSystem.UnderStartCrane.
 */
using UnityEngine;

public class CraneParkingCheck : MonoBehaviour
{
    public bool UnderCrane;
    public bool StartCrane;
    private bool StayUnderCrane;
    /// <summary>
    /// Matching colliders currently inside. Example: a car body and a player collider entering make
    /// 2, and one leaving makes 1, so UnderCrane stays true.
    /// </summary>
    private int counter;

    void Start()
    {
        counter = 0;
    }

    void OnTriggerStay(Collider other)
    {
    }
    void OnTriggerEnter(Collider other)
    {
        if ((other.tag == "PlayerPrefToDisable") || (other.tag == "Car") || (other.tag == "Player"))
        {
            counter += 1;
        }
        else
        {
            // Cargo and other objects leave the crane's state alone.
            return;
        }
        if (counter == 0)
        {
            UnderCrane = false;
            StayUnderCrane = false;
            GameSystem.UnderCrane = false;
            // An emptied trigger also turns crane mode off everywhere.
            GameSystem.CraneEnable = false;
            if (StartCrane)
            {
                GameSystem.UnderStartCrane = false;
            }
        }
        else
        {
            UnderCrane = true;
            StayUnderCrane = true;
            GameSystem.UnderCrane = true;
            if (StartCrane)
            {
                GameSystem.UnderStartCrane = true;
            }
        }
    }

    void OnTriggerExit(Collider other)
    {
        // Exit mirrors enter with a decrement, so the state turns off only when the last matching
        // collider leaves.
        if ((other.tag == "PlayerPrefToDisable") || (other.tag == "Car") || (other.tag == "Player"))
        {
            counter -= 1;
        }
        else
        {
            return;
        }
        if (counter == 0)
        {
            UnderCrane = false;
            StayUnderCrane = false;
            GameSystem.UnderCrane = false;
            GameSystem.CraneEnable = false;
            if (StartCrane)
            {
                GameSystem.UnderStartCrane = false;
            }
        }
        else
        {
            UnderCrane = true;
            StayUnderCrane = true;
            GameSystem.UnderCrane = true;
            if (StartCrane)
            {
                GameSystem.UnderStartCrane = true;
            }
        }
    }
}
