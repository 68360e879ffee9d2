/*
 * Home button: a click starts the ±10 degree wobble in which XoayTrai and XoayPhai call each other
 * through iTween. After 0.5 s the home coroutine sets stop so the wobble ends, levels the button
 * and grows hoho to double size over 0.5 s, then loads StartGame.
 */
using UnityEngine;
using System.Collections;

public class btnHome : MonoBehaviour {
	private bool stop;
	public GameObject hoho;
	// Use this for initialization
	void Start () {
		stop = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		XoayTrai ();
		StartCoroutine ("home");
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
		yield return new WaitForSeconds (0.5f);
		stop = true;
		transform.localEulerAngles = new Vector3(0,0,0);
		iTween.ScaleTo (hoho, new Vector3 (2f, 2f, 1), .5f);
		yield return new WaitForSeconds (0.5f);
		// The scene loads once the 0.5 s wait has covered the scale tween.
		Application.LoadLevel ("StartGame");
	}
}
