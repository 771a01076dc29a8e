/*
 * Measures frame rate and draws the figures at the top right of the screen. Update sums the
 * per-frame rate over each updateInterval and turns it into fps. It also tracks Min, Max and a
 * running average over all intervals, and picks threshold colours. The running average is saved
 * under LastAVG once about 100 seconds have passed, and Start loads the stored value for display.
 */
using UnityEngine;

public class FPSCounter : MonoBehaviour {
 public float updateInterval = 1f;
 float accum = 0;
 float frames = 0;
 float timeleft;
 float lastSample;
 private float fps=15;
 private float gotIntervals;
 private float screensize;
 private float msec;
 public float AvgFps;
 /// <summary>
 /// Starting bounds: the first interval below 200 lowers Min, and the first above 15 raises Max.
 /// </summary>
 public float Min=200;
 public float Max=15;
 public float FpsSumm=0;
 public float TimeSumm=0;
 public float Avg100s;
 public float LastAvg100s;
 Color colorMin;
 Color colorMax;
 Color colorfps;
 GUIStyle guiStyle=new GUIStyle();
 public Font f;
 public Texture2D aTexture;

 	void Start() {
 		timeleft = updateInterval;  
 		lastSample = Time.realtimeSinceStartup;
 		screensize = Screen.width/1000;
 		LastAvg100s=PlayerPrefs.GetFloat("LastAVG");
 	}   

 	void Update() {
 		frames++; 
 		float newSample = Time.realtimeSinceStartup;
 		float deltaTime = newSample - lastSample;
 		lastSample = newSample;    
 		timeleft -= deltaTime;
 		// Sums per-frame rates, so fps is the mean of frame rates rather than frames divided by
 		// time. For example, frames of 0.01 s and 0.03 s give (100+33.3)/2 ≈ 66.7, not 50.
 		accum += 1/deltaTime;
 		if (timeleft <= 0.0)
 		{
 		fps = accum/frames;
 		msec = deltaTime*1000.0f;
 		// Colour rules here and below: above 50 is green, above 20 is yellow, otherwise red.
 		// colorMin and colorMax change only when a new extreme is found.
 		if(fps<Min){                //Находим минимальный
 		    Min=fps;
 		    if(Min>50){
 		        colorMin=Color.green;
 		        }else{
 		if(Min>20){
 		    colorMin=Color.yellow;
 		    }else{
 		    colorMin=Color.red;
 		    }        
 		    }
 		    }
 		if(fps>Max){                //Находим максимальный
 		    Max=fps;
 		    if(Max>50){
 		        colorMax=Color.green;
 		        }else{
 		if(Max>20){
 		    colorMax=Color.yellow;
 		    }else{
 		    colorMax=Color.red;
 		    }        
 		    }
 		    }
 		if(fps>50){
 		        colorfps=Color.green;
 		        }else{
 		if(fps>20){
 		    colorfps=Color.yellow;
 		    }else{
 		    colorfps=Color.red;
 		    }      }  
 		    
 		timeleft = updateInterval;
 		accum = 0.0F;
 		frames = 0;
 		gotIntervals++;
 		FpsSumm=FpsSumm+fps;     //Increment FPS SUMM (FPS SUMMERY)
 		// Mean of interval averages, with each interval weighted equally.
 		AvgFps=FpsSumm/gotIntervals;    //FPS SUMM/INTERVALS = AvgFPS
 		}
 		        // Uses scaled Time.deltaTime, unlike the real-time sampling above, so a changed
 		        // time scale changes this total.
 		        TimeSumm=TimeSumm+Time.deltaTime;
 		    // Saves during the half-second window after 100 s, once on every frame that falls
 		    // inside it.
 		    if(TimeSumm>100f && TimeSumm<100.5f){
 		        Avg100s=AvgFps;
 		        PlayerPrefs.SetFloat("LastAVG",Avg100s);
 		        }
        } 

 	void OnGUI() {
        guiStyle.normal.background = aTexture;
 	    guiStyle.alignment = TextAnchor.MiddleCenter;
        guiStyle.fontSize = 18;
        guiStyle.font=f;
        guiStyle.normal.textColor=colorfps;
 		GUI.Label(new Rect(Screen.width-250, 10f , 235f, 20f), fps.ToString("f1") + " | " +msec.ToString("f1") + " Мs  | QSetting: " + QualitySettings.currentLevel,guiStyle); 
        guiStyle.normal.textColor=colorMin;
 		GUI.Label(new Rect(Screen.width-250, 30f, 85, 20f), " MIN "+Min.ToString("f1"), guiStyle);
        guiStyle.normal.textColor=colorMax;
 		GUI.Label(new Rect(Screen.width-165,30f, 75, 20f), " AVG " + AvgFps.ToString("f1"), guiStyle);
        guiStyle.normal.textColor=colorMax;
 		GUI.Label(new Rect(Screen.width-90, 30f, 75, 20f), " MAX "+Max.ToString("f1"), guiStyle); 		    
        guiStyle.normal.textColor=colorMax;
 		GUI.Label(new Rect(Screen.width-250, 50f, 85, 20f), " Time " + TimeSumm.ToString("f1"), guiStyle);
        guiStyle.normal.textColor=colorMax;
 		GUI.Label(new Rect(Screen.width-165,50f, 75, 20f), "T Avg "+ Avg100s .ToString("f1"), guiStyle);
        guiStyle.normal.textColor=colorMax;
 		GUI.Label(new Rect(Screen.width-90, 50f, 75, 20f), " LT avg "+LastAvg100s.ToString("f1"), guiStyle); 		    
    } 
}
