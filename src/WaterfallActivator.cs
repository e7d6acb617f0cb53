using UnityEngine;

public class WaterfallActivator : MonoBehaviour {
	public GameObject water;
	public GameObject waterfall;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		// Only activates the waterfall; a second click leaves it on.
		waterfall.SetActive(true);
	}
}
