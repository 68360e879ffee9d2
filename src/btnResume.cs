/*
 * Resume button that pulses until clicked. ThuNho and PhongTo chain through iTween, swinging the
 * scale between (0.5, 0.7) and (0.6, 0.8) and the alpha between 0.8 and 1 each second. A click
 * shows btn again, hides the Pau panel and sets the time scale back to 1.
 */
using UnityEngine;

public class btnResume : MonoBehaviour {
	public GameObject Pau;
	public GameObject btn;
	// Use this for initialization
	void Start () {
		ThuNho ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void PhongTo(){
		iTween.ScaleTo (gameObject, iTween.Hash ("x", .6f, "y", .8f,  "time", 1f, "easetype", iTween.EaseType.linear, "onComplete", "ThuNho"));
		iTween.ColorTo (gameObject, new Color (1f, 1f, 1f, 1f), 1f);
	}
	void ThuNho(){
		iTween.ScaleTo (gameObject, iTween.Hash ("x", .5f, "y", .7f,  "time", 1f, "easetype", iTween.EaseType.linear, "onComplete", "PhongTo"));
		iTween.ColorTo (gameObject, new Color (1f, 1f, 1f, .8f), 1f);
	}
	void OnMouseDown(){
		btn.gameObject.SetActive (true);
		Pau.gameObject.SetActive (false);
		Time.timeScale = 1;
	}
}
