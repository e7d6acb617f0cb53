using UnityEngine;

public class AudioPlayer : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Play is called every frame, which restarts the clip each time.
	transform.audio.Play();
	}
}
