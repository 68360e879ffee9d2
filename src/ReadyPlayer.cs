/*
 * Runs the intro sequence for the hero in the ready scene. A static run flag, which other code may
 * set, plays LetGo once and shrinks child 0. While motion is true, Update pins the hero at y =
 * -2.1 and moves it right at speed. The letgo and Nhanhcmnl coroutines run one after another
 * through children 0 to 3 and set mainPlayer.speed. Once the hero leaves every camera's view,
 * Play1 loads.
 */
using UnityEngine;
using System.Collections;

public class ReadyPlayer : MonoBehaviour {
	public static bool run;
	private Animator anim;
	private bool motion;
	private float speed;
	// Use this for initialization
	void Start () {
		run = false;
		anim = GetComponent<Animator> ();
		motion = false;
		speed = 3f;
	}
	
	// Update is called once per frame
	void Update () {
		if (motion == true) {
			// Pinning y each frame keeps the run level whatever physics or the animation does.
			transform.position = new Vector3 (transform.position.x, -2.1f, transform.position.z);
			anim.Play ("Run");
			transform.Translate (Vector3.right * speed * Time.deltaTime);
		}
		if (run == true) {
			anim.Play ("LetGo");
			iTween.ScaleTo (transform.GetChild (0).gameObject, new Vector3 (.5f, .5f, 1f), .2f);
			// Cleared at once, so the animation and scale are triggered once per setting.
			run = false;
		}
	}
	IEnumerator letgo(){
		transform.GetChild (0).gameObject.SetActive(false);
		motion = true;
		mainPlayer.speed = .8f;
		yield return new WaitForSeconds (1f);
		motion = false;
		// Lifts the hero 0.2 units and sets z to 0 before the next animation.
		transform.position = new Vector3 (transform.position.x, transform.position.y+.2f, 0);
		anim.Play ("NhanhCmnl");
	}

	void OnBecameInvisible(){
		Application.LoadLevel ("Play1");
	}
	IEnumerator Nhanhcmnl(){
		// Children 1, 2 and 3 each shrink in, stay for about 1 s and are hidden; the hero needs at
		// least four children.
		iTween.ScaleTo (transform.GetChild (1).gameObject, new Vector3 (.5f, .5f, 1f), .2f);
		yield return new WaitForSeconds (1f);
		transform.GetChild (1).gameObject.SetActive (false);
		iTween.ScaleTo (transform.GetChild (2).gameObject, new Vector3 (.5f, .5f, 1f), .2f);
		yield return new WaitForSeconds (1f);
		transform.GetChild (2).gameObject.SetActive (false);
		mainPlayer.speed = 7;
		yield return new WaitForSeconds (.5f);
		anim.Play ("IDLE");
		iTween.ScaleTo (transform.GetChild (3).gameObject, new Vector3 (.5f, .5f, 1f), .2f);
		yield return new WaitForSeconds (1f);
		transform.GetChild (3).gameObject.SetActive (false);
		motion = true;
		// The final run is faster than the first, 5 instead of 3 units per second.
		speed = 5f;
	}
}
