/*
 * Bounces the object it sits on along local x around its starting x, one unit per frame, keeping y
 * and z unchanged.
 */
using UnityEngine;

public class LevelManager_ArrowAnim : MonoBehaviour
{
	private GameObject Arrow;
	private float StartPosX;
	
	/// <summary>
	/// Each arrow keeps its own offset and direction.
	/// </summary>
	public bool GoRevers;
	public float postion;
	private float ButtonOffset = 25;
	private float ButtonMoveSpeed = 1;
	
	void Start ()
	{
		Arrow = gameObject;
		StartPosX = Arrow.transform.localPosition.x;
		GoRevers = false;
	}
	
	void Update ()
	{
		// The turning points are -1 and 26. For example, 25 steps to 26, which is above
		// ButtonOffset, so the next frame heads back.
		if (postion < 0)
		{
			GoRevers = false;
		}
		if(postion > ButtonOffset)
		{
			GoRevers = true;
		}
		
		if(GoRevers == false)
		{
			postion++;
		}
		else
		{
			postion--;
		}
		
		Arrow.transform.localPosition = new Vector3(StartPosX + postion, Arrow.transform.localPosition.y, Arrow.transform.localPosition.z);
	}  
}
