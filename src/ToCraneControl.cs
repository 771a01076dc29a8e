/*
 * Toggles between the car and crane control panels. A press has effect only while
 * GameSystem.UnderCrane is true, and it flips both panels and GameSystem.CraneEnable. Each frame,
 * Update falls back to car controls once the vehicle is no longer under the crane, sets the button
 * sprite for the current mode and shows coach marks under the start crane depending on the cargo
 * count. Start sets the initial car-control state and clears the shared under-crane flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToCraneControl : MonoBehaviour
{
    private Image image;
    public Color colorimage;
    public GameObject CraneControl;
    public GameObject CarControl;
    public bool CraneEnable;
	public Sprite CarControlImage;
	public Sprite CraneControlImage;
	public GameObject CoachMark;
	public GameObject CarText;
	public GameObject CraneText;

    void Start()
    {
        image = GetComponent<Image>();
        CraneControl.SetActive(false);
        CarControl.SetActive(true);
        CraneEnable = false;
		GameSystem.UnderCrane = false;
		GameSystem.UnderStartCrane = false;
    }

    void Update()
    {
        // Outside the crane zone the local flag is cleared, and the check below restores the car
        // panel; GameSystem.CraneEnable itself is cleared by CraneParkingCheck.
        if (!GameSystem.UnderCrane)
        {
			image.color = colorimage;
            CraneEnable = false;
            CoachMark.SetActive(false);

        }
        else
        {
            image.color = Color.white;

            if (!CraneEnable)
            {
				CraneText.SetActive(false);
                CoachMark.SetActive(false);
				
				// Under the start crane with no cargo loaded, the coach mark shows CarText; in
				// crane mode with cargo loaded, the branch below shows CraneText instead.
				if((GameSystem.CargoInCar < 1) && (GameSystem.UnderStartCrane))
				{
					CoachMark.SetActive(true);
					CarText.SetActive(true);
				}
            }
			else
			{			
				CarText.SetActive(false);
                CoachMark.SetActive(false);
				
				if((GameSystem.CargoInCar > 0) && (GameSystem.UnderStartCrane))
				{
					CoachMark.SetActive(true);
					CraneText.SetActive(true);
				}
			}
        }

        if (!GameSystem.UnderCrane && !CraneEnable)
        {
            CraneControl.SetActive(false);
            CarControl.SetActive(true);
        }
		
		// The sprite is the crane image in car mode and the car image in crane mode.
		if(!CraneEnable)
		{
			image.sprite = CraneControlImage;
		}
		
		if(CraneEnable)
		{
			image.sprite = CarControlImage;
		}
		
		// Any mission other than 0 hides the coach mark and both texts, overriding the choices
		// above because this runs last.
		if(GameSystem.Mission != 0)
		{
			CoachMark.SetActive(false);
			CraneText.SetActive(false);
			CarText.SetActive(false);
		}
		
    }

    /// <summary>
    /// Outside the crane zone a press only tints the button.
    /// </summary>
    public void ButtonDown()
    {
        image.color = colorimage;
        if (GameSystem.UnderCrane)
        {
            if(!CraneEnable)
            {
                CraneControl.SetActive(true);
                CarControl.SetActive(false);
                GameSystem.CraneEnable = true;
                CraneEnable = true;
            }
            else
            {
                CraneControl.SetActive(false);
                CarControl.SetActive(true);
                GameSystem.CraneEnable = false;
                CraneEnable = false;
            }
        }
    }

    public void ButtonUp()
    {
        image.color = Color.white;
    }
}
