using UnityEngine;

/// <summary>
/// Has empty Start and Update, so it has no effect.
/// </summary>
public class test : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
