/*
 * Pause hides the pause button, shows the pause panel and freezes game time; btnResume reverses
 * these three steps.
 */
using UnityEngine;

public class PauseGame : MonoBehaviour {
	public GameObject Pau;
	public GameObject btn;
	// Use this for initialization
	void Start () {
	
	}
	public void Pause(){
		btn.gameObject.SetActive (false);
		Pau.gameObject.SetActive (true);
		Time.timeScale = 0f;
	}
}
