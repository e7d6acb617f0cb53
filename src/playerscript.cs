/*
 * Each frame casts four one-unit rays, forward, back, left and right in the object's local
 * directions, each starting from its position plus its own offset, and sets the time scale to zero
 * when any ray hits a collider tagged "fail". The rays are also drawn for debugging.
 */
using UnityEngine;

public class playerscript : MonoBehaviour {
	
	RaycastHit hit;
	RaycastHit lefthit;
	RaycastHit ritehit;
	RaycastHit backhit;
	Ray ray;
	
	/// <summary>
	/// Offsets are added in world space to the position, so each ray can start away from the
	/// centre.
	/// </summary>
	public Vector3 frontoffSets;
	public Vector3 leftoffSets;
	public Vector3 riteoffSets;
	public Vector3 backoffSets;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// front raycast
		Vector3 forward = transform.TransformDirection(Vector3.forward);
		Debug.DrawRay(transform.position+frontoffSets, forward, Color.red);
		
		// With length 1.0, only colliders within one unit of the ray's start are detected.
		if(Physics.Raycast(transform.position+frontoffSets, forward, out hit, 1.0f)){
         	
			if(hit.collider.tag == "fail")
			{
			Time.timeScale = 0.0f;
			
			}
			
		}
		
		//back raycast 
		
		Vector3 back = transform.TransformDirection(Vector3.back);
		Debug.DrawRay(transform.position+backoffSets, back, Color.red);
		
		if(Physics.Raycast(transform.position+backoffSets, back, out backhit, 1.0f)){
         	
			if(backhit.collider.tag == "fail")
			{
			Time.timeScale = 0.0f;
			
			}
			
		}
		
		// left raycast
		
		Vector3 left = transform.TransformDirection(Vector3.left);
		Debug.DrawRay(transform.position+leftoffSets, left, Color.red);
		
		if(Physics.Raycast(transform.position+leftoffSets, left, out lefthit, 1.0f)){
         	
			if(lefthit.collider.tag == "fail")
			{
			Time.timeScale = 0.0f;
			
			}
			
		}
		
		// rite raycast
		Vector3 rite = transform.TransformDirection(Vector3.right);
		Debug.DrawRay(transform.position+riteoffSets, rite, Color.red);
		
		if(Physics.Raycast(transform.position+riteoffSets, rite, out ritehit, 1.0f)){
         	
			// Only the right ray logs hits on colliders not tagged "fail".
			if(ritehit.collider.tag == "fail")
			{
				Time.timeScale = 0.0f;
			
			}
			else
			Debug.Log ("hit");
			
		}
		
	}
}
