/*
 * Any collider entering this trigger sets the time scale to zero, then the coroutine waits three
 * real seconds, which the stopped time does not hold, before calling Application.Quit.
 */
using UnityEngine;
using System.Collections;

public class CrashDevice : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D coli){
		StartCoroutine ("Crash");
	}
	IEnumerator Crash(){
		Time.timeScale = 0;
		yield return new WaitForSecondsRealtime (3f);
		Application.Quit ();
	}
}
