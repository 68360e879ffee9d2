/*
 * Sound toggle button: on start it shows the sprite and enables the AudioSource to match the saved
 * "sound" preference. Each click flips that preference, wobbles the button and swaps the sprite
 * after half a second.
 */
using UnityEngine;
using System.Collections;

public class btnSound : MonoBehaviour {

	public Sprite SoundOn;
	public Sprite SoundOff;

	private bool stop;
    public AudioClip press;

    // Use this for initialization
	void Start () {
		stop = false;
		// 0 means sound on and 1 means off; GetInt returns 0 for a missing key, so a fresh install
		// starts with sound on, and any other value only sets the sprite.
		switch (PlayerPrefs.GetInt ("sound")) {
		case 0:
			GetComponent<SpriteRenderer> ().sprite = SoundOn;
			GetComponent<AudioSource> ().enabled = true;
			break;
		case 1:
			GetComponent<SpriteRenderer> ().sprite = SoundOff;
			GetComponent<AudioSource> ().enabled = false;
			break;
		default:
			GetComponent<SpriteRenderer> ().sprite = SoundOn;
			break;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (stop) {
			transform.localEulerAngles = new Vector3 (0, 0, 0);
		}
	}

	void OnMouseDown(){
        // The press clip plays whatever the current setting is.
        AudioSource.PlayClipAtPoint(press, transform.position);

        // Clearing stop lets XoayTrai and XoayPhai chain each other through onComplete, swinging
        // between 10 and -10 degrees every 0.05 s until Bat or Tat sets stop after 0.5 s; from
        // then on Update holds the rotation at zero.
        stop = false;
		if (PlayerPrefs.GetInt ("sound") == 0) {
			XoayTrai ();
			StartCoroutine("Bat");
			PlayerPrefs.SetInt ("sound", 1);
			GetComponent<AudioSource> ().enabled = false;
		} else {
			XoayTrai ();
			StartCoroutine("Tat");
			PlayerPrefs.SetInt ("sound", 0);
			GetComponent<AudioSource> ().enabled = true;
		}


	}

	IEnumerator Bat(){
		yield return new WaitForSeconds(0.5f);
		stop = true;
		GetComponent<SpriteRenderer> ().sprite = SoundOff;
	}
	IEnumerator Tat(){
		yield return new WaitForSeconds(0.5f);
		stop = true;
		GetComponent<SpriteRenderer> ().sprite = SoundOn;
	}

	void XoayTrai(){
		if (!stop) {
			iTween.RotateTo (gameObject, iTween.Hash ("z", 10, "time", 0.05f,"easetype", iTween.EaseType.linear,"onComplete","XoayPhai"));

		}
	}
	void XoayPhai(){
		if (!stop) {
			iTween.RotateTo (gameObject, iTween.Hash ("z", -10, "time", 0.05f,"easetype", iTween.EaseType.linear,"onComplete","XoayTrai"));
		}
	}
}
