/*
 * Each frame keeps this object at its start height minus the hook's drop, so it rises and sinks
 * with the crane hook.
 */
using UnityEngine;

public class CraneCameraUpDown : MonoBehaviour
{	
    float StartPos;
    private Transform StartTransform;
	public CraneHookMoveControl CraneConrol;
	
    void Start () 
    {
        StartPos = transform.position.y;
        StartTransform = transform;
    }
	
    void Update () 
    {
        StartTransform.position = new Vector3(StartTransform.position.x, StartPos - CraneConrol.DeltaHookTransform, StartTransform.position.z);
    }
}
