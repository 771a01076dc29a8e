/*
 * Holds the shared touch values that the on-screen buttons write and the crane movers read. Each
 * physics step, any axis whose button is not held eases toward zero by TouchCraneMoveSpeed and
 * snaps to zero inside plus or minus 0.1, so motion winds down after release. The grab flags pass
 * presses and grab state between the grab button and the hook.
 */
using UnityEngine;
using UnityEngine.UI;

public class CraneTouchController : MonoBehaviour
{
    public static float MoveHorizontal;
    public static float MoveVertical;
    public static float MoveUpDown;
	
	public static bool MoveHorizontalBool;
    public static bool MoveVerticalBool;
    public static bool MoveUpDownBool;
	public static bool GrabBool;
	public static bool CanGrabBool;
	public static bool IsGrabbing;
	
	public static float TouchCraneMoveSpeed = 0.05f;

	void FixedUpdate () 
    {
        // The Bool flags are set by the buttons while held, and they stop this easing so the
        // button's own ramp wins.
        if (MoveHorizontal > 0.1f && !MoveHorizontalBool)
		{
			// Example: released at 1.0, the value falls by 0.05 each step, reaching 0.5 after 10
			// steps.
			MoveHorizontal -= TouchCraneMoveSpeed;
		}
		if (MoveHorizontal < -0.1f && !MoveHorizontalBool)
		{
			MoveHorizontal += TouchCraneMoveSpeed;
		}
		if (MoveHorizontal > -0.1f && MoveHorizontal < 0.1f && !MoveHorizontalBool)
		{
			MoveHorizontal = 0;
		}
		
		
		if (MoveVertical > 0.1f && !MoveVerticalBool)
		{
			MoveVertical -= TouchCraneMoveSpeed;
		}
		if (MoveVertical < -0.1f && !MoveVerticalBool)
		{
			MoveVertical += TouchCraneMoveSpeed;
		}
		if (MoveVertical > -0.1f && MoveVertical < 0.1f && !MoveVerticalBool)
		{
			MoveVertical = 0;
		}
		
		
		if (MoveUpDown > 0.1f && !MoveUpDownBool)
		{
			MoveUpDown -= TouchCraneMoveSpeed;
		}
		if (MoveUpDown < -0.1f && !MoveUpDownBool)
		{
			MoveUpDown += TouchCraneMoveSpeed;
		}
		if (MoveUpDown > -0.1f && MoveUpDown < 0.1f && !MoveUpDownBool)
		{
			MoveUpDown = 0;
		}
    }	
}
