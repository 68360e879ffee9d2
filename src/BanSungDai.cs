/*
 * Stationary shooter that faces the player, plays a firing animation every five seconds while on
 * screen, and dies to bullet, blade or "lux" triggers. vacham freezes its facing while the player
 * is inside its trigger.
 */
using UnityEngine;
using System.Collections;


public class BanSungDai : MonoBehaviour {
	GameObject player;
	Animator anim;
	HandleSound hd;
	bool  stop;
	float speed;
	bool vacham,isDie,wait=true;
	void Start () {
		player=GameObject.FindGameObjectWithTag("Player");
		anim=GetComponent<Animator>();
		hd=FindObjectOfType(typeof(HandleSound))as HandleSound;
	}
	
	void Update () {
		// The ±0.5 band keeps the facing unchanged while the player stands almost level with it,
		// and vacham holds it during contact.
		if(player.transform.position.x>transform.position.x+0.5f&&!vacham){
			transform.rotation=new Quaternion(0, 180, 0,0);
		}else if(player.transform.position.x<transform.position.x-0.5f&&!vacham){
			transform.rotation=Quaternion.identity;
		}
	}
	void OnBecameVisible(){
		isDie=false;
		// Restarting by name keeps a single loop when the object re-enters view.
		StopCoroutine("HitAndRun");
		StartCoroutine("HitAndRun");
	}
	void OnBecameInvisible(){
		isDie=true;
	}
	IEnumerator HitAndRun(){
		if(wait){
			// A random 0 to 5 s delay on the first run only, since wait is then cleared.
			yield return new WaitForSeconds(Random.Range(0f,5f));
			wait=false;
		}
		if(!isDie){
			yield return new WaitForSeconds(2f);
			// Checked again because the enemy can die during the 2 s wait; each cycle is 2 s plus
			// 3 s.
			if(!isDie){
				anim.Play("BanSungDai");
			}
			yield return new WaitForSeconds(3f);
			// Stops restarting once isDie is true, which leaving view also sets.
			StartCoroutine("HitAndRun");
		}	
	}
	/// <summary>
	/// Four 0.2 s blinks between half and full alpha, 0.8 s in total, then the object is destroyed.
	/// </summary>
	IEnumerator NhapNhay(){
		GetComponent<Renderer>().material.color=new Color(1,1,1,0.5f);
		yield return new WaitForSeconds(0.2f);
		GetComponent<Renderer>().material.color=new Color(1,1,1,1);
		yield return new WaitForSeconds(0.2f);
		GetComponent<Renderer>().material.color=new Color(1,1,1,0.5f);
		yield return new WaitForSeconds(0.2f);
		GetComponent<Renderer>().material.color=new Color(1,1,1,1);
		yield return new WaitForSeconds(0.2f);
		GetComponent<Renderer>().material.color=new Color(1,1,1,0.5f);
		Destroy(gameObject);
	}
	void Fire(){
		// Facing left gives a = 1, so the shot spawns at x - 1; facing right, at x + 1. z is
		// forced to 0.
		float a=transform.eulerAngles.y==0?1f:-1f;
		Vector3 temp=new Vector3(transform.position.x-a, transform.position.y + 0.2f,0);
		Instantiate(Resources.Load("DanLuc"),temp,Quaternion.identity);
	}
	void OnTriggerEnter2D(Collider2D coli){
		if(coli.gameObject.tag=="Player"&&!isDie){
			vacham=true;
			stop=false;
			StartCoroutine("ChoChem");
		}else if(coli.gameObject.tag=="Dan"){
			isDie=true;
			stop=false;
			// The bullet is destroyed on contact so it hits only this enemy.
			Destroy(coli.gameObject);
			anim.Play("Chet3");
			if (PlayerPrefs.GetInt ("sound") == 0) {
				hd.ControllEnemy(SoundEnemy.Die2);
			}
		}else if(coli.gameObject.tag=="DaoPlayer"){
			Debug.Log("dsjkfs");
			isDie=true;
			anim.Play("ChetDao");
			if (PlayerPrefs.GetInt ("sound") == 0) {
				hd.ControllPlayer(SoundPlayer.DapChao);
				hd.ControllEnemy(SoundEnemy.Die);
			}
		}else if(coli.gameObject.tag=="lux"){
			isDie=true;
			anim.Play("ChetBoom");
			if (PlayerPrefs.GetInt ("sound") == 0) {
				hd.ControllEnemy(SoundEnemy.Die1);
			}
		}
	}
	void OnTriggerExit2D(Collider2D coli){
		if(coli.gameObject.tag=="Player"){
			vacham=false;
		}
	}
	IEnumerator ChoChem(){
		anim.Play("DungNhin");
		// Waits 0.5 s, then slashes only if still alive.
		yield return new WaitForSeconds(0.5f);
		if(!isDie){
			anim.Play("ChemDao");
		}
	}
}
