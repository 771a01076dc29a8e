using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sets GrabBool while pressed. The hook script clears it after it acts, so one press toggles grab
/// only once.
/// </summary>
public class CraneTouchMoveGrab : MonoBehaviour
{	
    private Image image;
    public Color colorimage;
    private bool BoolMove;
    public Sprite GrabImage;
    public Sprite ReleseImage;

	void Start () 
    {
        image = GetComponent<Image>();
        BoolMove = false;
    }
    public void Move()
    {
        image.color = colorimage;
        BoolMove = true;
        CraneTouchController.GrabBool = true;
    }
    public void NoMove()
    {
        image.color = Color.white;
        BoolMove = false;
        CraneTouchController.GrabBool = false;
    }
	void FixedUpdate () 
	{
		// Yellow shows that cargo is in reach or already held; otherwise the button shows the
		// pressed colour while held and white once let go.
		if (CraneTouchController.CanGrabBool || CraneTouchController.IsGrabbing)
		{
			image.color = Color.yellow;
		}
		else
		{
			image.color = BoolMove ? colorimage : Color.white;
		}
		
		// The sprite swaps only from the other sprite, so any other assigned sprite is left alone.
		if (CraneTouchController.IsGrabbing && (image.sprite == GrabImage))
		{
			image.sprite = ReleseImage;
        }
        if (!CraneTouchController.IsGrabbing && (image.sprite == ReleseImage))
		{
			image.sprite = GrabImage;
		}
	}
}
