/*
 * Generic lazy singleton for components. The getter returns the cached instance if there is one.
 * Otherwise it uses one found in the scene, or else a new GameObject named after T with T added.
 */
using UnityEngine;


public class WPN_Singletone<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T _instance;

    public static T instance
    {
        get
        {
            if (_instance == null)
            {
                // The lookup runs only while the cache is null. Unity's overloaded equality also
                // treats a destroyed object as null, so a replacement is then found or created.
                _instance = FindObjectOfType(typeof(T)) as T;

                if (_instance == null)
                {
                    _instance = new GameObject(typeof(T).Name).AddComponent<T>();
                }
            }
            return _instance;
        }
    }

    public static bool HasInstance
    {
        get
        {

            // HasInstance checks only the cache and never searches or creates, so it is false
            // until the getter has run.
            if (_instance == null)
                return false;

            return true;
        }
    }
}
