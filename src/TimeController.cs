/*
 * Counts down a per-scene time limit, shows it on a TextMesh, and handles the pause button and the
 * times-up state. Start picks the limit from a table by the loaded scene index. Update lowers it
 * only while the static isGamePaused is false. Once it drops below zero, Update shows the times-up
 * dialog once, sets the static isTimeOver and freezes Time.timeScale.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TimeController : MonoBehaviour {

	public GameObject excavator1;
	public GameObject dumper;
	public TextMesh timeTM;


	public float timeToCompleteLevel;
	public static bool isTimeOver;
	public static bool isGamePaused;
	public GameObject buttonPaused;
	public Camera cam;
	RaycastHit hit;
	Ray ray;
	bool checkIt;
	/// <summary>
	/// Indexed by Application.loadedLevel, so a scene index of 32 or above throws in Start.
	/// </summary>
	int[] timeToCompleteLevels=new int[32]{150,120,120,100,120,120,120,100,100,100,100,80,100,100,100,80,
											150,120,120,100,120,120,120,100,100,100,100,80,100,100,100,80};
	// Use this for initialization
	void Start () {
		timeToCompleteLevel=timeToCompleteLevels[Application.loadedLevel];
		checkIt=false;
		isTimeOver = false;
		isGamePaused = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape)&( Application.platform==RuntimePlatform.Android)){
			Application.LoadLevel(0);
		}

		ray=cam.ScreenPointToRay(Input.mousePosition);
		if(Input.GetMouseButtonDown(0) && Physics.Raycast(ray,out hit )){
			if(hit.collider.gameObject == buttonPaused){
				GetComponent<GameDialogs>().Dia_Paused(true);
				isGamePaused = true;
				AdNetwork.showChartboost("Default");
				Time.timeScale = 0f;
			}
		}
		if(timeToCompleteLevel >=0f && !isGamePaused){
			timeToCompleteLevel -= Time.deltaTime;
		}

		if(timeToCompleteLevel<0f && !isTimeOver){
			GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_TimesUp();
			isTimeOver = true;
			Time.timeScale=0f;
		}
		// The int cast truncates toward zero, so both 0.7 and -0.3 display as 0.
		timeTM.text = ((int)timeToCompleteLevel).ToString();

	}
	IEnumerator Delay(float t)
	{
		yield return new WaitForSeconds(t);
		GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_TimesUp();
	}
}
