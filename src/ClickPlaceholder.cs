using UnityEngine;

public class ClickPlaceholder : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Empty handler; clicks on this object do nothing.
	/// </summary>
	void OnMouseDown(){

	}
}
