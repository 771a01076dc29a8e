/*
 * Destroys its own GameObject as soon as the EventSystem deselects it.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class LevelManager_DisableStartButton : MonoBehaviour, IDeselectHandler
{
    public void OnDeselect(BaseEventData eventData)
        {
            Destroy(gameObject);
        }
}
