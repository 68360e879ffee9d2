/*
 * Share button: a click starts a wobble and, half a second later, opens the system share sheet.
 * XoayTrai and XoayPhai call each other through iTween's onComplete, tilting to +10 and −10
 * degrees every 0.05 s until stop is set. The home coroutine sets stop and levels the button. It
 * then scales hoho and builds a plain-text send intent with a subject and the store link, which it
 * shows in a chooser started from the current Unity activity.
 */
using UnityEngine;
using System.Collections;

public class Face : MonoBehaviour {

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
			// Each tilt names the other as its onComplete, so a single call keeps the wobble going
			// until stop turns true.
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
		// Setting stop schedules no next tilt, Stop ends the running one, and the angle reset then
		// levels the button.
		stop = true;
		iTween.Stop (gameObject, "rotate");
		transform.localEulerAngles = new Vector3(0,0,0);
		iTween.ScaleTo (hoho, new Vector3 (1.4f, 1f, 1), .5f);
		yield return new WaitForSeconds (.5f);

		string subject = "Check out! This game very awesome!";
		string body = "https://play.google.com/store/apps/details?id=com.example.sidegame";

		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
		// Each setter returns the same intent object, so the returned values can be dropped.
		intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject>("setType", "text/plain");
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);

		var unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		var currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
		var jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "YO BRO! WANNA SHARE?");
		currentActivity.Call("startActivity", jChooser);
	}
	void OnMouseDown(){
		XoayTrai ();
		StartCoroutine ("home");
	}

}
