using UnityEngine;

/// <summary>
/// Turns the camera pivot to face backward whenever the selected gear is not forward.
/// </summary>
public class POV : MonoBehaviour {


    public Transform PoV;


    /// <summary>
    /// Gear 2 is what this script treats as forward; values of 0 or less turn the camera around.
    /// </summary>
    void Awake()
    {
        //Set Forward Gear at First Start Level
        Drivetrain.nextGear = 2;
    }


    /// <summary>
    /// Runs every physics step, so the camera follows gear changes without any event.
    /// </summary>
    void FixedUpdate()
    {
        //Call SetPoVOrientation to Fix Camera Orientation at Reverse Gear
        SetPoVOrientation();
    }

    public void SetPoVOrientation ()
    {
        //Forward Gear: Camera Looks Forward
        if(Drivetrain.nextGear > 0)
        {
            // Any positive gear faces the camera forward.
            PoV.transform.localRotation = Quaternion.Euler(0, 0, 0);
           
        }
        //Reverse Gear: Rotate Camera Backward
        else
        {
             // Gear 0 or below yaws the camera 180 degrees to look behind.
             PoV.transform.localRotation = Quaternion.Euler(0, 180, 0);

        }

    }

    
}
