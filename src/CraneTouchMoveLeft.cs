/*
 * While held, this touch button lowers the shared horizontal crane value by TouchCraneMoveSpeed
 * each physics step, down to -1, and tints itself. Move starts the hold and NoMove ends it; the
 * hold also sets MoveHorizontalBool, which stops CraneTouchController from easing the value back.
 */
using UnityEngine;
using UnityEngine.UI;

public class CraneTouchMoveLeft : MonoBehaviour
{
    private Image image;
    public Color colorimage;
    private bool BoolMove;

    void Start()
    {
        image = GetComponent<Image>();
        BoolMove = false;
    }
    public void Move()
    {
        image.color = colorimage;
        BoolMove = true;
        CraneTouchController.MoveHorizontalBool = true;
    }
    public void NoMove()
    {
        image.color = Color.white;
        BoolMove = false;
        CraneTouchController.MoveHorizontalBool = false;
    }

    void FixedUpdate()
    {
        if (BoolMove)
        {
            CraneTouchController.MoveHorizontal -= CraneTouchController.TouchCraneMoveSpeed;
            // From 0 the value reaches -1 after 20 steps at 0.05 per step, and the clamp keeps it
            // there.
            if (CraneTouchController.MoveHorizontal < -1.0f)
            {
                CraneTouchController.MoveHorizontal = -1.0f;
            }
        }
    }
}
