/*
 * Runner that starts running once the player is near and keeps going until it dies to a bullet,
 * blade or "lux" trigger. Gravity is switched off while a zero-length raycast at child 0 touches
 * layer 13.
 */
using UnityEngine;
using System.Collections;

public class BaoCao : MonoBehaviour {
	GameObject player;
	Animator anim;
	HandleSound hd;
	bool dichuyen,xa=true,isDie;
	void Start () {
		player=GameObject.FindGameObjectWithTag("Player");
		anim=GetComponent<Animator>();
		hd=FindObjectOfType(typeof(HandleSound))as HandleSound;
	}
	
	
	void Update () {
		// x - player.x < 7 is true when the player is less than 7 units to its left or anywhere to
		// its right; xa makes this trigger fire once.
		if(transform.position.x-player.transform.position.x<7f&&xa){
			xa=false;
			dichuyen=true;
		}
		if(dichuyen&&!isDie){
			transform.rotation=new Quaternion(0, 180, 0,0);
			anim.Play("ChayBo");
			// Local left after the 180° turn about y points along world +x, at 2.5 units per
			// second.
			transform.Translate(Vector3.left*2.5f*Time.deltaTime);
		}
	}
	void FixedUpdate(){
		RaycastHit2D coli=Physics2D.Raycast(transform.GetChild(0).position,Vector2.down,0f,1<<13);
		if(coli.collider!=null){
			GetComponent<Rigidbody2D>().isKinematic=true;
		}else{
			GetComponent<Rigidbody2D>().isKinematic=false;
		}
	}
	void OnTriggerEnter2D(Collider2D coli){
		// The three tag checks are separate ifs, so each is tested on every contact.
		if(coli.gameObject.tag=="Dan"){
			isDie=true;
			Destroy(coli.gameObject);
			anim.Play("Chet3");
			if (PlayerPrefs.GetInt ("sound") == 0) {
				hd.ControllEnemy(SoundEnemy.Die);
			}
		}
		if(coli.gameObject.tag=="DaoPlayer"){
			isDie=true;
			anim.Play("ChetDao");
			if (PlayerPrefs.GetInt ("sound") == 0) {
				hd.ControllEnemy(SoundEnemy.Die1);
			}
		}
		if(coli.gameObject.tag=="lux"){
			isDie=true;
			anim.Play("ChetBoom");
			if (PlayerPrefs.GetInt ("sound") == 0) {
				hd.ControllEnemy(SoundEnemy.Die2);
			}
		}
	}
	/// <summary>
	/// Clears dichuyen after one second, which stops the run in Update.
	/// </summary>
	IEnumerator w(){
		yield return new WaitForSeconds(1.0f);
		dichuyen=false;
	}
	/// <summary>
	/// Four 0.3 s blinks between half and full alpha, then the object is destroyed.
	/// </summary>
	IEnumerator NhapNhay(){
		GetComponent<Renderer>().material.color=new Color(1,1,1,0.5f);
		yield return new WaitForSeconds(0.3f);
		GetComponent<Renderer>().material.color=new Color(1,1,1,1);
		yield return new WaitForSeconds(0.3f);
		GetComponent<Renderer>().material.color=new Color(1,1,1,0.5f);
		yield return new WaitForSeconds(0.3f);
		GetComponent<Renderer>().material.color=new Color(1,1,1,1);
		yield return new WaitForSeconds(0.3f);
		GetComponent<Renderer>().material.color=new Color(1,1,1,0.5f);
		Destroy(gameObject);
	}
}
