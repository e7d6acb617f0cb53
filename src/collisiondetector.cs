/*
 * Decides a vehicle's outcome. Reaching the object named "parking", by a downward raycast or a
 * trigger, succeeds. Entering enough "Plane" triggers also succeeds. Crashes hide life icons until
 * the failed dialog appears. Success runs the fire coroutine, which waits one second, shows
 * Dia_Success on the main camera's GameDialogs, sets TimeController.isGamePaused and freezes
 * Time.timeScale. Some triggers and collision exits switch the BoxCollider on the "pbody"-tagged
 * object on or off.
 */
using UnityEngine;
using System.Collections;

public class collisiondetector : MonoBehaviour {
	RaycastHit hit;
	public static bool isSpawned = false;
     public GameObject parking;
	public GameObject parkingRef;
	/// <summary>
	/// Checked by both the raycast in Update and OnTriggerEnter so parking starts the success
	/// coroutine only once.
	/// </summary>
	bool parked=false;
	Camera cam;
	public GameObject[] jalnotraLife;
	int levels;
	public Transform pi;
	public Transform water;
	public Transform waterfall;
	public GameObject plane;
	public int lifeCount;
	bool isCollided=false;
	public AudioClip failSound;
	bool  b=false;
	public Texture farmTexture;
	GameObject xx;
	int life=150;
	int valuefarm=0;
	void Start () {
		plane = GameObject.FindWithTag("plane");
		cam=GameObject.FindWithTag("MainCamera").camera;
		levels = Application.loadedLevel;
		b=false;	
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 up=transform.TransformDirection(Vector3.up);
		// Casts 20 units along the object's local down axis, so the parking surface is found
		// beneath the vehicle even when it is tilted.
		if(Physics.Raycast(transform.position,-up,out hit,20f )){
		
			if(hit.collider.name=="parking" && !parked){
					rigidbody.isKinematic=true;
				parked=true;
				// The 0.5f is passed as t, but fire ignores t and always waits one second.
				StartCoroutine("fire",0.5f);
			}
			}
	}
	IEnumerator Delay(float t)
	{			GetComponent<rotationexcavator>().enabled=false;
		
		yield return new WaitForSeconds(t);
		GameObject.Find("Parking2").SetActive(false);
		GameObject.Find("gamecontrol").SetActive(false);
		StartCoroutine("fire",0.5f);
	}
	void OnTriggerEnter(Collider col){
			if(col.collider.name=="parking" && !parked){
					rigidbody.isKinematic=true;
				parked=true;
				StartCoroutine("fire",0.5f);
			}
			if(col.collider.name=="Plane"){
	
			StartCoroutine("farm");
			col.collider.gameObject.renderer.material.mainTexture=farmTexture;
			GameObject.FindWithTag("pbody").GetComponent<BoxCollider>().enabled=false;
			col.collider.gameObject.GetComponent<BoxCollider>().enabled=false;
			// Each Plane's collider is disabled on entry so it counts once; reaching 220 takes 110
			// Planes.
			valuefarm=valuefarm+2;
			if(valuefarm>=220){
				StartCoroutine("fire",0.5f);
			}
			Debug.Log(valuefarm+" % ");
			}
		if(col.collider.tag =="sss"){
			GameObject.FindWithTag("pbody").GetComponent<BoxCollider>().enabled=false;
		}
		if(col.collider.tag =="plant"){
			Destroy(col.collider.gameObject);
		}
		
	}
	void OnTriggerExit(Collider col){
			if(col.collider.tag == "wall"){
				GameObject.FindWithTag("pbody").GetComponent<BoxCollider>().enabled=true;
			}
			if(col.collider.tag =="sss"){
			GameObject.FindWithTag("pbody").GetComponent<BoxCollider>().enabled=true;
			}
	}
	IEnumerator farm()
	{	
		yield return new WaitForSeconds(0.2f);
	}
	void OnCollisionEnter(Collision col)
	{		
		// isCollided stops one continuous contact from costing more than one life until
		// OnCollisionExit resets it.
		if(col.collider.tag !="ground" && col.collider.tag !="plane" && col.collider.tag !="plant" && col.collider.tag !="sss" && col.collider.tag !="parkref"&& !isCollided ){
			life--;			
			Debug.Log("Bus Takra with Cone "+life);
			transform.audio.Play();
			// lifeCount must stay within 1..jalnotraLife.Length; at 1 the last icon is hidden and
			// lifeCount stays 1.
			jalnotraLife[lifeCount-1].SetActive(false);
			// With lifeCount 3, three crashes hide icons 2, 1 and 0, and the third opens the
			// failed dialog.
			if(lifeCount>1){
				lifeCount--;
			}else{
				
						cam.GetComponent<GameDialogs>().Dia_Failed();
				Debug.Log("Bhai g dobara start karo");
				rigidbody.isKinematic=true;
				audio.PlayOneShot(failSound);
			}
			isCollided = true;
		}
		if(col.collider.name=="cone"){
			Debug.Log("Bus Takra with Cone");
		}
	}
	void OnCollisionExit(Collision col){
		if(col.collider.tag == "wall"){
			GameObject.FindWithTag("pbody").GetComponent<BoxCollider>().enabled=true;
		}
		// Ending contact with anything not tagged "ground" re-arms crash counting.
		if(col.collider.tag != "ground"){
			isCollided= false;

		}
	}
	IEnumerator fire(float t){
		yield return new WaitForSeconds(1.0f);
		GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Success();
		// Scene index 12 also hides the "me"-tagged object on success.
		if(Application.loadedLevel==12){
			GameObject.FindWithTag("me").SetActive(false);
		}
		TimeController.isGamePaused=true;
		GameObject.Find("life").SetActive(false);
		Time.timeScale=0f;
		
	}
}
