/*
 * Rate button: a click starts the ±10 degree wobble, in which each tilt schedules the opposite one
 * when it completes. After 0.5 s the home coroutine sets stop, levels the button and stretches
 * hoho to 1.4 in x over 0.5 s, then opens the store page in the browser or store app.
 */
using UnityEngine;
using System.Collections;

public class btnRate : MonoBehaviour {
	private bool stop;
	public GameObject hoho;
	// Use this for initialization
	void Start () {
		stop = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void XoayTrai(){
		if (stop == false) {
			iTween.RotateTo (gameObject, iTween.Hash ("z", 10, "time", 0.05f, "easetype", iTween.EaseType.linear, "onComplete", "XoayPhai"));
		}
	}
	void XoayPhai(){
		if (stop == false) {
			iTween.RotateTo (gameObject, iTween.Hash ("z", -10, "time", 0.05f, "easetype", iTween.EaseType.linear, "onComplete", "XoayTrai"));
		}
	}
	IEnumerator home(){
		yield return new WaitForSeconds (.5f);
		stop = true;
		iTween.Stop (gameObject, "rotate");
		transform.localEulerAngles = new Vector3(0,0,0);
		iTween.ScaleTo (hoho, new Vector3 (1.4f, 1f, 1), .5f);
		yield return new WaitForSeconds (.5f);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.sidegame");
	}
	void OnMouseDown(){
		XoayTrai ();
		StartCoroutine ("home");
	}
}
