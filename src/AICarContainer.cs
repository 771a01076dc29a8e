/*
 * Holds eight public arrays of GameObjects assigned in the inspector; nothing in this class reads
 * or changes them.
 */
using UnityEngine;

public class AICarContainer : MonoBehaviour
{
	public GameObject[] TestcarsContainer;
	public GameObject[] UteEmptyContainer;
	public GameObject[] VanSeperateContainer;
	public GameObject[] mail_milk_icecream_truckContainer;
	public GameObject[] LargeTruckContainer;
	public GameObject[] BusContainer;
	public GameObject[] LimoContainer;
	public GameObject[] OldCarContainer;
}
