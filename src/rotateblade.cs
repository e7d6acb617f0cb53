using UnityEngine;

public class rotateblade : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Not scaled by deltaTime, so speed is 5 degrees per frame and varies with frame rate.
	transform.Rotate(5,0,0);
	}
}
