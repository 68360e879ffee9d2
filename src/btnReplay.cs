/*
 * Replay button that pulses steadily and restarts play on click. BeVao and ToRa chain through
 * iTween, shrinking to 0.9 and growing back to 1 over a second each, for as long as scale is true.
 * A click adds the ±10 degree wobble. After 0.5 s WaitLoadScene stops the wobble, doubles the size
 * of to over 0.5 s and loads Scene1.
 */
using UnityEngine;
using System.Collections;

public class btnReplay : MonoBehaviour {
	private bool scale;
	public GameObject to;
	private bool stop;
	// Use this for initialization
	void Start () {
		scale = true;
		BeVao ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void BeVao(){
		// Start sets scale to true and nothing clears it, so the pulse keeps running until the
		// scene changes.
		if (scale == true) {
			iTween.ScaleTo (gameObject, iTween.Hash ("x", .9f, "y", .9f, "time", 1f, "easetype", iTween.EaseType.linear, "onComplete", "ToRa"));
		}
	}
	void ToRa(){
		if (scale == true) {
			iTween.ScaleTo (gameObject, iTween.Hash ("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear, "onComplete", "BeVao"));
		}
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
	void OnMouseDown(){
		XoayTrai ();
		StartCoroutine ("WaitLoadScene");
	}
	IEnumerator WaitLoadScene(){
		yield return new WaitForSeconds (.5f);
		// Only the wobble stops here; the pulse tween goes on.
		stop = true;
		iTween.ScaleTo (to.gameObject, iTween.Hash ("x", 2f, "y", 2f,  "time", .5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (.5f);
		Application.LoadLevel ("Scene1");
	}
}
