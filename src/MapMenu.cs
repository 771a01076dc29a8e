/*
 * Pauses the game by zeroing the time scale and audio volume while the map is open, toggled by
 * OnMenuStatusChange. It shows a coach hint only on mission 0, and only until the map has been
 * opened once.
 */
using UnityEngine.UI;
using UnityEngine;

public class MapMenu : MonoBehaviour
{
    private Toggle m_MenuToggle;
    private float m_TimeScaleRef = 1;
    private float m_VolumeRef = 1;
    private bool m_Paused;
    public GameObject MapCoach;
    private bool CoachUsed;

    private void Start()
    {
        m_MenuToggle = GetComponent<Toggle>();
    }

    private void MenuOn()
    {
        // Saves the current scale and volume before zeroing them, so MenuOff can restore them.
        m_TimeScaleRef = Time.timeScale;
        Time.timeScale = 0;
        m_VolumeRef = AudioListener.volume;
        AudioListener.volume = 0;
        m_Paused = true;
        // CoachUsed is never cleared, so once the map has been opened the hint stays hidden for
        // the life of this component.
        CoachUsed = true;
    }

    public void MenuOff()
    {
        Time.timeScale = m_TimeScaleRef;
        AudioListener.volume = m_VolumeRef;
        m_Paused = false;
        // This overwrites the restored value, so the time scale always ends at 1.
        Time.timeScale = 1;
    }

    public void OnMenuStatusChange()
    {
        if (!m_Paused)
        {
            MenuOn();
        }
        else if (m_Paused)
        {
            MenuOff();
        }
    } 

    void Update()
    {
        if (CoachUsed == true)
        {
            MapCoach.SetActive(false);
        }
        else if (GameSystem.Mission != 0 )
        {
            MapCoach.SetActive(false);
        }
        else
        {
            MapCoach.SetActive(true);
        }
    }
}
