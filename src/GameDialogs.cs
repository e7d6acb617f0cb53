using UnityEngine;

/// <summary>
/// Sits on the MainCamera; each dialog is an object the scene sets, shown by the call that names it.
/// </summary>
public class GameDialogs : MonoBehaviour {
	public GameObject paused;
	public GameObject timesUp;
	public GameObject failed;
	public GameObject success;

	public void Dia_Paused(bool show){
		paused.SetActive(show);
	}
	public void Dia_TimesUp(){
		timesUp.SetActive(true);
	}
	public void Dia_Failed(){
		failed.SetActive(true);
	}
	public void Dia_Success(){
		success.SetActive(true);
	}
}
