/*
 * Turns touches on GUITexture buttons into control values each frame. Steer and Motor ramp up
 * while a matching button is held, reset to zero when a touch ends on it, and otherwise drift back
 * toward zero every frame. Brake switches to 1 while the handbrake button is touched. The public
 * fields hold the results for other components to read.
 */
using UnityEngine;

public class EdyJoystickPC : MonoBehaviour
{

    /// <summary>
    /// Motor runs from -1 (brake button) to 1 (gas button), and the half-gas button clamps it to at
    /// most 0.5.
    /// </summary>
    public float Motor = 0;
    /// <summary>
    /// Steer runs from -1 for full left to 1 for full right.
    /// </summary>
    public float Steer = 0;
    public float Brake = 0;
    public float HBrake = 0;
    public GUITexture gassButton;
    public GUITexture halfgassButton;
    public GUITexture brakeButton;
    public GUITexture leftTurnButton;
    public GUITexture rightTurnButton;
    public GUITexture HBrakeButton;


    // Update is called once per frame
    void Update()
    {
        // While time scale is zero, nothing runs, so all values freeze rather than decay.
        if (Time.timeScale > 0)
        {
            // Within one touch the else-if chain lets only the first matching case act, so a touch
            // over both turn buttons steers left. Several touches on the same button each add a
            // step in the same frame.
            foreach (Touch touch in Input.touches)
            {
                if (touch.phase == TouchPhase.Stationary && leftTurnButton.HitTest(touch.position))
                {
                    // A held button adds 0.2 and the decay below removes 0.1, so the net change is
                    // 0.1 per frame. Traced from 0: -0.1, -0.2, … -0.9, then -1.1 is clamped to -1
                    // and decayed to -0.9, so holding settles at about -0.9.
                    Steer -= 0.2f;
                    if (Steer < -1)
                    {
                        Steer = -1;
                    }
                }
                else if (touch.phase == TouchPhase.Moved && leftTurnButton.HitTest(touch.position))
                {
                    Steer -= 0.2f;
                    if (Steer < -1)
                    {
                        Steer = -1;
                    }
                }
                else if ((touch.phase == TouchPhase.Ended) && leftTurnButton.HitTest(touch.position))
                {
                    // A touch ending on the button recentres steering at once rather than
                    // gradually.
                    Steer = 0f;
                }

                else if (touch.phase == TouchPhase.Stationary && rightTurnButton.HitTest(touch.position))
                {
                    Steer += 0.2f;
                    if (Steer > 1)
                    {
                        Steer = 1;
                    }
                }
                else if (touch.phase == TouchPhase.Moved && rightTurnButton.HitTest(touch.position))
                {
                    Steer += 0.2f;
                    if (Steer > 1)
                    {
                        Steer = 1;
                    }
                }
                else if ((touch.phase == TouchPhase.Ended) && rightTurnButton.HitTest(touch.position))
                {
                    Steer = 0f;
                }
            }
            // Steer moves 0.1 toward zero each frame and snaps to zero within 0.1 of it, so
            // released steering recentres in at most about 10 frames.
            if (Steer < -0.1f)
            {
                Steer = Steer + 0.1f;
            }
            else
            {
                if (Steer > 0.1f)
                {
                    Steer = Steer - 0.1f;
                }
                else
                {
                    Steer = 0f;
                }

            }

            //Motor

            foreach (Touch touch in Input.touches)
            {
                if (touch.phase == TouchPhase.Stationary && gassButton.HitTest(touch.position))
                {
                    // Net gain while held is 0.075 per frame after the 0.025 decay, so Motor ends
                    // frames at 0.075, 0.15 and so on. From the 14th frame the clamp to 1 followed
                    // by decay holds it at 0.975.
                    Motor += 0.1f;
                    if (Motor > 1)
                    {
                        Motor = 1;
                    }
                }
                else if (touch.phase == TouchPhase.Moved && gassButton.HitTest(touch.position))
                {
                    Motor += 0.1f;
                    if (Motor > 1)
                    {
                        Motor = 1;
                    }
                }
                else if ((touch.phase == TouchPhase.Ended) && gassButton.HitTest(touch.position))
                {
                    Motor = 0f;
                }

                else if (touch.phase == TouchPhase.Stationary && halfgassButton.HitTest(touch.position))
                {
                    // Half gas nets 0.025 per frame and settles at 0.475, because the clamp to 0.5
                    // comes before the decay.
                    Motor += 0.05f;
                    if (Motor > 0.5f)
                    {
                        Motor = 0.5f;
                    }
                }
                else if (touch.phase == TouchPhase.Moved && halfgassButton.HitTest(touch.position))
                {
                    Motor += 0.05f;

                    if (Motor > 0.5f)
                    {
                        Motor = 0.5f;
                    }
                }
                else if ((touch.phase == TouchPhase.Ended) && halfgassButton.HitTest(touch.position))
                {
                    Motor = 0f;
                }

                else if (touch.phase == TouchPhase.Stationary && brakeButton.HitTest(touch.position))
                {
                    // The brake button mirrors the gas rates in the negative direction and settles
                    // near -0.975 while held.
                    Motor -= 0.1f;
                    if (Motor < -1)
                    {
                        Motor = -1;
                    }
                }
                else if (touch.phase == TouchPhase.Moved && brakeButton.HitTest(touch.position))
                {
                    Motor -= 0.1f;
                    if (Motor < -1)
                    {
                        Motor = -1;
                    }
                }
                else if ((touch.phase == TouchPhase.Ended) && brakeButton.HitTest(touch.position))
                {
                    Motor = 0f;
                }
            }
            // Moves 0.025 toward zero every frame and snaps to zero within one step of it.
            if (Motor < -0.025f)
            {
                Motor = Motor + 0.025f;
            }
            else
            {
                if (Motor > 0.025f)
                {
                    Motor = Motor - 0.025f;
                }
                else
                {
                    Motor = 0f;
                }

            }

            //HandBreak
            foreach (Touch touch in Input.touches)
            {
                // Brake gets no decay and is cleared only by a touch that ends over the handbrake
                // button. A finger that slides off before lifting leaves it at 1.
                if (touch.phase == TouchPhase.Stationary && HBrakeButton.HitTest(touch.position))
                {
                    Brake = 1;
                }
                else if (touch.phase == TouchPhase.Moved && HBrakeButton.HitTest(touch.position))
                {
                    Brake = 1;
                }
                else if ((touch.phase == TouchPhase.Ended) && HBrakeButton.HitTest(touch.position))
                {
                    Brake = 0f;
                }
            }
        }
    }
}
