using UnityEngine;

public class planetexture : MonoBehaviour {
	
	
	public Texture PlanetTexture;
	
	// Use this for initialization
	void Start () {
	transform.gameObject.renderer.material.mainTexture = PlanetTexture;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
