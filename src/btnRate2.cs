/*
 * Rate button with a click sound. A click plays the press clip only when the "sound" preference is
 * 0, which GetInt also returns when the key is absent. It then starts the ±10 degree wobble; after
 * 0.1 s the wobble stops, and half a second later the store page opens.
 */
using UnityEngine;
using System.Collections;

public class btnRate2 : MonoBehaviour {
	private bool stop;
	public AudioClip press;
	// Use this for initialization
	void Start () {
	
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
		yield return new WaitForSeconds (0.1f);
		// stop starts as false by default, since Start does not set it.
		stop = true;
		iTween.Stop (gameObject, "rotate");
		transform.localEulerAngles = new Vector3(0,0,0);
		yield return new WaitForSeconds (.5f);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.sidegame");
	}
	void OnMouseDown(){
		if (PlayerPrefs.GetInt ("sound") == 0) {
			AudioSource.PlayClipAtPoint (press, transform.position);
		}
		XoayTrai ();
		StartCoroutine ("home");
	}
}
