/*
 * Applies scene-start settings. It restores normal time and audio volume, sets the frame rate,
 * adjusts one light, sets each terrain's tree billboard distance from a saved level, limits each
 * camera's far clip plane, and resets the crane flags and level timer in GameSystem.
 */
using UnityEngine;

public class StartParam : MonoBehaviour
{
    float Timer = 600f;

    Light Light;
    Terrain[] Terrain;
    public Camera[] CamCameras;
    float CameraRenderDistance = 200;

    void Start()        
	{
        Time.timeScale = 1;
        AudioListener.volume = 1;
        // Defaults to 60 when no FrameRate key exists.
        Application.targetFrameRate = PlayerPrefs.GetInt("FrameRate", 60);
        //Set Light Param
        Light = FindObjectOfType(typeof(Light)) as Light;
        if (Light != null)
        {            
            Light.intensity = 1.8f;
            Light.color = new Color(0.9f, 0.9f, 0.9f, 1);
        }

        Terrain = FindObjectsOfType(typeof(Terrain)) as Terrain[];
        if (Terrain != null)
        {
            for (var i = 0; i < Terrain.Length; i++)
            {
                // Saved levels 0, 1 and 2 give distances of 50, 100 and 150. Any other value
                // leaves the terrain's own setting unchanged.
                if (PlayerPrefs.GetInt("TreeDistance") == 0)
                {
                    Terrain[i].treeBillboardDistance = 50;
                }
                if (PlayerPrefs.GetInt("TreeDistance") == 1)
                {
                    Terrain[i].treeBillboardDistance = 100;
                }
                if (PlayerPrefs.GetInt("TreeDistance") == 2)
                {
                    Terrain[i].treeBillboardDistance = 150;
                }
            }
        }

        // This replaces any array assigned in the Inspector with the cameras active at Start, and
        // each of them gets a far plane of 200.
        CamCameras = FindObjectsOfType(typeof(Camera)) as Camera[];
        for (int i = 0; i < CamCameras.Length; i++)
        {
            CamCameras[i].farClipPlane = CameraRenderDistance;            
        }

        GameSystem.CraneEnable = false;
        GameSystem.UnderCrane = false;        
        // GameSystem.TimerGS starts at 600 in each scene that runs this.
        GameSystem.TimerGS = Timer;
    }
}
