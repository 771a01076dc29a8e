using UnityEngine;

public class CargoBoxCounter : MonoBehaviour {

public bool BoxAutoFind=false;
public CargoCounter StartBox;                  //Счетчик в зоне старта до того как все погрузили
public CargoCounter StartUnderCraneBox;        //Счетчик на коленах до того как все погрузили
public CargoCounter FinishBox;                 //Счетчик в финише когда все выгрили
public CargoCounter FinishUnderCraneBox;       //Счетчик на коленах когда все выгрили
//Время задержки после финиша перед показом экрана финиша
public float TimetoShowFinishScreen=100;

//Cargo
public int CargosInStartBox;                   //  Грузов в стартовом боксе
public int CargoUnderStartCrane;               //  Грузов в под краном в стартовом боксе
public int CargosInFinishBox;                  // Грузов до финиша
public int CargoUnderFinishCrane;              // Грузов в финише
public int CargosInCar;                        //  сейчас в машине
public int CargosOnStart;                      //  Грузов на старте в начале игры
public float CargoNotLosed;                    // Грузов не потерялось сейчас
public float CargoDelivered;                   // Грузов доставлено процентов
public float CargoPercentageDelivered;         // Грузов доставлено процентов
public float CargoPercentageLosed;             // Грузов потеряно процентов
private bool AllCargoLose;

/// <summary>
/// Resets the static level flags and, when BoxAutoFind is set, finds the four counters by object
/// name, which must exist in the scene.
/// </summary>
public void CallCargoBoxCounterAwake () {
    GameSystem.LevelFailed = false;
    GameSystem.LevelFinished = false;
    AllCargoLose = false;
    if(BoxAutoFind){
    StartBox = GameObject.Find("StartCargoTriger").GetComponent<CargoCounter>();
    StartUnderCraneBox = GameObject.Find("StartCargoUnderCrane").GetComponent<CargoCounter>();
    FinishBox = GameObject.Find("FihishCargoTriger").GetComponent<CargoCounter>();
    FinishUnderCraneBox = GameObject.Find("FinishCargoUnderCrane").GetComponent<CargoCounter>();
    }
}

/// <summary>
/// Acts on the first CargoBoxCounter found; none in the scene causes a null reference.
/// </summary>
public static void Call (){
FindObjectOfType<CargoBoxCounter>().CallCargoBoxCounterAwake();
}

void Update () {
   if(GameSystem.FinishCrossedGS != 1){
    GameSystem.TimerGS=GameSystem.TimerGS-Time.deltaTime;
    }
    
    // Captures the starting count the first time the start box reports a non-zero value; with no
    // cargo at start this never locks in.
    if(CargosOnStart == 0) {
      CargosOnStart = CargosInStartBox; //устанавливаем кол-во груза на старте
    }
    
        //проверяем сколько сейчас до чего грузов
    CargosInStartBox = StartBox.Cargo; //Cargo in Min Safe Zone
    CargoUnderStartCrane = StartUnderCraneBox.Cargo; //Cargo in Max Safe Zone
    CargosInFinishBox = FinishBox.Cargo; //Cargo on Finish
    CargoUnderFinishCrane = FinishUnderCraneBox.Cargo; //Cargo on Finish
    CargosInCar = GameSystem.CargoInCar; //cargo in car    
    
    
    //если груз на старте был или есть
    if (CargosOnStart != 0) {
    // Считаем ГРУЗ НЕ ПОТЕРЯВШИЙСЯ СЕЙЧАС и процент от всего загруженного к потерявшемуся
      CargoNotLosed = CargoUnderStartCrane  + CargosInCar + CargoUnderFinishCrane; 
      // Cargo lying in the start or finish boxes themselves does not count as kept. For example 10
      // at start with 3 kept gives 70% lost.
      CargoPercentageLosed = GameSystem.TrigerCountPercentageLosed = ((CargosOnStart - CargoNotLosed)*100)/CargosOnStart;
    //Считаем ГРУЗ ДОСТАВЛЕННЫЙ и процент доставленного от загруженного
      CargoDelivered = (float)CargosInFinishBox/CargosOnStart*100f;
      CargoPercentageDelivered=GameSystem.TrigerCountPercentage=CargoDelivered;
    
   // ПРОВЕРЯЕМ ДОСТАВЛЕНЫ ЛИ ВСЕ ГРУЗЫ для установки переменной что "Финиш Открыт"
        if((CargosInStartBox == 0) && (CargoUnderStartCrane == 0) && (CargosInCar == 0) && (CargosInFinishBox == CargoUnderFinishCrane) && (CargoUnderFinishCrane >  CargosOnStart/2) && CraneTouchController.IsGrabbing ==false ) {
              GameSystem.FinishCrossedGS = 1;
            }
								//ПОТЕРЯЛОСЬ БОЛЬШЕ 50% ГРУЗА
							   if(CargoPercentageLosed > 50) {
							   	AllCargoLose=true;
							   }
 								//ПРОВЕРЯЕМ ЗВЕЗДЫ
								if(CargoPercentageDelivered<75){
								    GameSystem.YouHaveStarsGS=2;
								}
								if(CargoPercentageDelivered<50){
								    GameSystem.YouHaveStarsGS=1;
								}
								if(CargoPercentageDelivered<1){
								    GameSystem.YouHaveStarsGS=0;
								}
								if(CargoPercentageDelivered==100){
								    GameSystem.YouHaveStarsGS=3;
								} 
								
       }
}



private float timer;


/// <summary>
/// Both delays count fixed steps, not seconds, and share one timer, so a fail after the finish
/// started counting is reached sooner.
/// </summary>
void FixedUpdate () {   

                        // задержка для финиша
		                if(GameSystem.FinishCrossedGS == 1) {
						   	timer=timer+1;
						   	if(timer>TimetoShowFinishScreen){
						   		GameSystem.LevelFinished=true;
						   	}
     	                }												   	

						// задержка для фэйла
						if(AllCargoLose) {
						   	timer=timer+1;
						   	if(timer>TimetoShowFinishScreen){
						   		GameSystem.LevelFailed=true;
						   		GameSystem.GargoLooseFail=true;
						   	}
     	                }						
						
						
	}


}
