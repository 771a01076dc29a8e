/*
 * Feeds a CarControllerPretty each physics step, either from the public input fields in AI mode or
 * from the keyboard axes otherwise.
 */
using UnityEngine;


[RequireComponent(typeof (CarControllerPretty))]
public class CarUserControl : MonoBehaviour
{
    private CarControllerPretty controller;           // The car controller we want to use.
    private AITraficCarController AICarController;
   
    public float gasInput = 0;
    public float brakeInput = 0;
    public float steerInput = 0;
    public float handbrake;
    public bool AIController = true;

	private void Awake()
	{
        // get the car controller
        controller = GetComponent<CarControllerPretty>();
        AICarController = GetComponent<AITraficCarController>();
	}


	private void FixedUpdate()
    {

        if (AIController)
        {
            AICarController.MoveForvard = true;
            // AI mode fixes the throttle at 0.2. Steering, brake and handbrake are read from the
            // public fields.
            controller.Move(steerInput, 0.2f, brakeInput, handbrake);
        }
        else
        {
            // pass the input to the car!
            float h = Input.GetAxis("Horizontal");
            float v = Mathf.Clamp(Input.GetAxis("Vertical"), 0, 1);
            // A Vertical value of -0.7 gives v = 0 and v1 = 0.7, so backward input reaches Move as
            // brake.
            float v1 = Mathf.Clamp(-Input.GetAxis("Vertical"), 0, 1);
            handbrake = Input.GetAxis("Jump");
            controller.Move(h, v, v1, handbrake);
        }


    }

}
