/*
 * Melee enemy that chases the player, jumps over obstacles on layer 13, slashes on contact and
 * dies to bullet, blade or "lux" triggers. FixedUpdate sets speed and gravity from raycasts, and
 * Update moves, turns and removes it once it falls below y = -8.
 */
using UnityEngine;
using System.Collections;

public class ChayChem : MonoBehaviour {
	GameObject player;
	Animator anim;
	HandleSound hd;
	bool isDie=false;
	/// <summary>
	/// speed stays 0 until FixedUpdate first finds ground with no obstacle ahead, so it does not
	/// move before landing.
	/// </summary>
	float speed;
	bool jum,dichuyen=true;
	
	void Start () {
		
		player=GameObject.FindGameObjectWithTag("Player");
		anim=GetComponent<Animator>();
		hd=FindObjectOfType(typeof(HandleSound))as HandleSound;
	}
	
	
	void Update () {
		// Facing freezes once isDie is set.
		if(player.transform.position.x>transform.position.x&&!isDie){
			transform.rotation=new Quaternion(0, 180,0, 0);
		}else if(player.transform.position.x<transform.position.x&&!isDie){
			transform.rotation=Quaternion.identity;
		}
		if(dichuyen){
			if(Mathf.Abs(player.transform.position.x-transform.position.x)>0.5f&&!isDie){
				transform.Translate(Vector3.left*speed*Time.deltaTime);
				anim.Play("ChayBo");
			}
		}
		if(transform.position.y<-8){
			Destroy(gameObject);
		}
	}
	void FixedUpdate(){
		RaycastHit2D coli=Physics2D.Raycast(transform.GetChild(1).gameObject.transform.position,Vector2.down,0f,1<<13);
		// Child 2 casts 0.2 units along world +x, whatever the facing, for an obstacle on layer
		// 13.
		RaycastHit2D coli1=Physics2D.Raycast(transform.GetChild(2).gameObject.transform.position,Vector2.right,0.2f,1<<13);
		if(coli.collider!=null){
			// Grounded with an obstacle ahead: the body turns dynamic and gets an upward force of
			// 150 on each physics step while both rays hit.
			if(coli1.collider!=null){
				GetComponent<Rigidbody2D>().isKinematic=false;
				GetComponent<Rigidbody2D>().AddForce(Vector2.up*150);
			}else{
				speed=2.5f;
				GetComponent<Rigidbody2D>().isKinematic=true;
			}
		}else if(coli1.collider==null){
			GetComponent<Rigidbody2D>().isKinematic=false;
		}
	}
	void OnTriggerEnter2D(Collider2D coli){
		if(coli.gameObject.tag=="Player"){
			// Contact with the player stops the chase until the player leaves again.
			dichuyen=false;
			if(!isDie){
				anim.Play("ChemDao");
			}
		}else if(coli.gameObject.tag=="Dan"){
			Destroy(coli.gameObject);
			isDie=true;
			anim.Play("Chet1");
			if (PlayerPrefs.GetInt ("sound") == 0) {
				hd.ControllEnemy(SoundEnemy.Die2);
			}
		}
		// A separate if chain, so a bullet contact is also checked against these tags.
		if(coli.gameObject.tag=="DaoPlayer"){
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
			dichuyen=true;
		}
	}
	/// <summary>
	/// Four 0.2 s blinks between half and full alpha, then the object is destroyed.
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
}
