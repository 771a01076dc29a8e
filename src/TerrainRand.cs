/*
 * Stores prefab, count and per-axis random rotation settings; runs in edit mode too.
 */
using UnityEngine;

[ExecuteInEditMode]
public class TerrainRand : MonoBehaviour 
{
	
	public GameObject prefab;
	public int count=1000;
	public float randomRotationX;
	public float randomRotationY;
	public float randomRotationZ;
	
}
