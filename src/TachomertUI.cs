/*
 * Turns the needle 200 degrees clockwise as the shared rpm ratio goes from 0 to 1.
 */
using UnityEngine;

	public class TachomertUI : MonoBehaviour {

	public RectTransform Arrow;

		// Use this for initialization
		void Start () {
		}
		

		void Update () {
		    Arrow.rotation = Quaternion.Euler(0,0,-200*GameSystem.rpmrate);
		}
	}
