/*
 * Deactivates the parent of any Car_bot-tagged collider entering this trigger whose layer index
 * equals Layermask's value, which is 0 after Awake.
 */
using UnityEngine;

public class AI_EnablerCar : MonoBehaviour
{
	private void Awake()
	{
		this.Layermask = LayerMask.GetMask("Default");
		this.Layermask = 0;
	}

	private void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.layer == this.Layermask && col.gameObject.tag == "Car_bot")
		{
			col.gameObject.transform.parent.gameObject.SetActive(false);
		}
	}

	private LayerMask Layermask;
}
