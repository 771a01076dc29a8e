/*
 * While held, this touch button raises the shared up/down crane value by TouchCraneMoveSpeed each
 * physics step, up to 1, and tints itself. Move starts the hold and NoMove ends it; the hold also
 * sets MoveUpDownBool, which stops CraneTouchController from easing the value back.
 */
using UnityEngine;
using UnityEngine.UI;

public class CraneTouchMoveDown : MonoBehaviour
{	
    private Image image;
    public Color colorimage;
    private bool BoolMove;

	void Start () 
    {
        image = GetComponent<Image>();
        BoolMove = false;
    }
    public void Move()
    {
        image.color = colorimage;
        BoolMove = true;
        CraneTouchController.MoveUpDownBool = true;
    }
    public void NoMove()
    {
        image.color = Color.white;
        BoolMove = false;
        CraneTouchController.MoveUpDownBool = false;
    }

    void FixedUpdate () 
    {
        if (BoolMove)
        {
            CraneTouchController.MoveUpDown += CraneTouchController.TouchCraneMoveSpeed;
            // From 0 the value reaches 1 after 20 steps at 0.05 per step; for the hook, a positive
            // value lengthens the joint limit.
            if (CraneTouchController.MoveUpDown > 1.0f)
            {
                CraneTouchController.MoveUpDown = 1.0f;
            }
        }
    }
}
