/*
 * Shows the shared countdown GameSystem.TimerGS as minutes:seconds text each frame, with a leading
 * zero added to either part below 10.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisplayTimerPlayerPref : MonoBehaviour {
   
    public Text TimerText;
    private float minutes;
    private float seconds;
    private string minutesText;
    private string secondsText;
   
    void Start(){
    }
   
    void Update(){
   
     minutes = Mathf.Floor(GameSystem.TimerGS / 60);
     // Seconds keep their fraction: 75.5 gives minutes 1 and seconds 15.5, shown as 01:15.5.
     seconds = GameSystem.TimerGS % 60;
   
   if(minutes<10){
       minutesText="0"+minutes.ToString();
   }else{
    minutesText=minutes.ToString();   
   }
    
   if(seconds<10){
        secondsText="0"+seconds.ToString();
   }else{
        secondsText=seconds.ToString();
   }
   
        TimerText.text = minutesText + ":"  + secondsText;
    }
}
