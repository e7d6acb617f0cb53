/*
 * Lets the player pick one of two vehicles in a menu scene and then move to the next scene. Each
 * frame it shows yellow for choice 1 or red for choice 2. It stores the choice in the static bus,
 * which keeps its value across scene loads. Clicks on left and right step the choice within 1..2,
 * and clicking "select" loads the next build index.
 */
using UnityEngine;

public class excavatorselectionscript : MonoBehaviour {
	Ray ray;
	RaycastHit hit;
	int exnumber;
	public GameObject red;
	public GameObject yellow;
	public GameObject left;
	public GameObject right;
	bool isChanged=false;
	public static int bus=1;
	// Use this for initialization
	void Start () {
		bus=1;
		exnumber=1;
	}
	
	// Update is called once per frame
	void Update () {
		
	// Writes 1 every frame whichever vehicle is shown.
	PlayerPrefs.SetInt("choice" ,1);
				Debug.Log("update");
				
		ray=Camera.main.ScreenPointToRay(Input.mousePosition);
		
						if(exnumber==1){
							yellow.SetActive(true);
							red.SetActive(false);
				bus=1;
				Debug.Log("left click"+bus+ "xx" );
						}
						else if(exnumber==2){
							
							yellow.SetActive(false);
				bus=2;
				
				red.SetActive(true);
				Debug.Log("left click"+bus +"yy"  );
						}
				
		
		if(Physics.Raycast(ray,out hit )	 && Input.GetMouseButtonDown(0) ){
			
		
			Debug.Log(hit.collider.name);
			
			if(hit.collider.gameObject==left){
				
				Debug.Log("left click"+bus);
				
				if(exnumber<2)
					exnumber++;
				}
			
			
			 if(hit.collider.gameObject==right && exnumber>1){
			
			Debug.Log("rite click"+bus);
				exnumber--;
			}
			 if(hit.collider.name=="select"){
				Application.LoadLevel(Application.loadedLevel+1);
				
			
			}
			
			}
		
	}
}
