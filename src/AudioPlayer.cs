using UnityEngine;

public class AudioPlayer : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Play only when the clip is not already playing, so it plays through instead of restarting.
	if(!transform.audio.isPlaying)
		transform.audio.Play();
	}
}
