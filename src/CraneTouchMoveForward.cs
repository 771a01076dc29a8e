/*
 * While held, this touch button raises the shared vertical crane value by TouchCraneMoveSpeed each
 * physics step, up to 1, and tints itself. Move starts the hold and NoMove ends it; the hold also
 * sets MoveVerticalBool, which stops CraneTouchController from easing the value back.
 */
using UnityEngine;
using UnityEngine.UI;

public class CraneTouchMoveForward : MonoBehaviour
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
        CraneTouchController.MoveVerticalBool = true;
    }
    public void NoMove()
    {
        image.color = Color.white;
        BoolMove = false;
        CraneTouchController.MoveVerticalBool = false;
    }

    void FixedUpdate()
    {
        if (BoolMove)
        {
            CraneTouchController.MoveVertical += CraneTouchController.TouchCraneMoveSpeed;
            // From 0 the value reaches 1 after 20 steps at 0.05 per step, and the clamp keeps it
            // there.
            if (CraneTouchController.MoveVertical > 1.0f)
            {
                CraneTouchController.MoveVertical = 1.0f;
            }
        }
    }
}
