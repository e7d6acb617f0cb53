using UnityEngine;

public class rotationexcavator : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Scaled by deltaTime, so the turn is 20 degrees per second whatever the frame rate.
	transform.Rotate(0,20 * Time.deltaTime,0);
	}
}
