/*
 * Bomber boss. Start launches LaoDen, which after 5 seconds glides to the player's x; the iTween
 * onComplete callback chayxong then starts the ThaBom bombing loop. Start also launches
 * SpawnEnemy, which drops a ChayChem2 at (56, 9) every 0 to 10 seconds. Dan hits cost 5 helth and
 * blink the sprite; reaching 0 plays the explosion and sets the camera's stop flag false.
 */
using UnityEngine;
using System.Collections;

public class MayBayB52 : MonoBehaviour {
	private GameObject player;
	private Animator anim;
	public int helth;
	private bool isDie;
	private HandleSound hd;
	private CameraFollow cmr;
	// Use this for initialization
	void Start () {
		player = GameObject.FindGameObjectWithTag ("Player");
		anim = GetComponent<Animator> ();
		isDie = false;
		hd = FindObjectOfType(typeof(HandleSound)) as HandleSound;
		StartCoroutine ("LaoDen");
		StartCoroutine ("SpawnEnemy");
		cmr = FindObjectOfType(typeof(CameraFollow)) as CameraFollow;
	}
	IEnumerator ThaBom()
	{
		if (isDie == false) {
			iTween.MoveTo (gameObject, iTween.Hash ("x",player.transform.position.x ,"time",0.5f, "easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds (0.4f);
			// Tracking takes 0.5 seconds but this check runs after 0.4, so bombs drop only once it
			// is already within 0.5 units: two B52 bombs 0.3 seconds apart, then the loop repeats.
			if (Mathf.Abs(transform.position.x - player.transform.position.x) < 0.5f) {
				Instantiate (Resources.Load ("B52"), transform.position, Quaternion.identity);
				yield return new WaitForSeconds (0.3f);
				Instantiate (Resources.Load ("B52"), transform.position, Quaternion.identity);
			}
			StartCoroutine("ThaBom");
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator LaoDen()
	{
		yield return new WaitForSeconds (5f);
		iTween.MoveTo(gameObject,iTween.Hash("x", player.transform.position.x, "time", 2f, "easetype", iTween.EaseType.linear,"onComplete","chayxong"));
	}
	void chayxong()
	{
		StartCoroutine ("ThaBom");
	}
	IEnumerator SpawnEnemy()
	{
		if (isDie == false) {
			yield return new WaitForSeconds (Random.Range (0f, 10f));
			Instantiate (Resources.Load ("ChayChem2"), new Vector3 (56f, 9f, 0f), Quaternion.identity);
			StartCoroutine ("SpawnEnemy");
		}
	}
	void OnTriggerEnter2D(Collider2D coli)
	{
		if (coli.gameObject.tag == "Dan") {
			helth -= 5;
			Destroy (coli.gameObject);
			StartCoroutine ("NhapNhay");
			if (helth == 0) {
				isDie = true;
				anim.Play ("MayBayNo");
				// Sound counts as on when the stored value is 0 or below, and an unset key reads
				// 0.
				if (PlayerPrefs.GetInt ("sound") <= 0) {
					hd.ControllEnemy (SoundEnemy.TankNo);
				}
				cmr.stop = false;
			}
		}
	}
	IEnumerator NhapNhay()
	{
		GetComponent<SpriteRenderer> ().material.color = new Color (1, 1, 1, 0.7f);
		yield return new WaitForSeconds (0.3f);
		GetComponent<SpriteRenderer> ().material.color = new Color (1, 1, 1, 1);
	}
	void phahuy()
	{
		Destroy (gameObject);
	}
}
