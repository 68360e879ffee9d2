/*
 * Enemy that turns to face the player, walks toward them once allowed, fires a projectile loaded
 * from Resources on a timed loop, and dies to the player's bullet, blade or "lux" triggers. Update
 * does facing and walking, FixedUpdate sets speed and gravity from zero-length raycasts on layer
 * 13, and the trigger callbacks and coroutines set the flags and animation states that Update
 * reads.
 */
using UnityEngine;
using System.Collections;

public class BanPhao2 : MonoBehaviour {
	GameObject player;
	Animator anim;
	HandleSound hd;
	bool stop,vacham,isNear,isDie;
	float speed;
	/// <summary>
	/// dichuyen starts true, which blocks walking; it turns false only one second after the player
	/// leaves the trigger, through w. wait limits the random start delay in HitAndRun to the first
	/// run.
	/// </summary>
	bool cham,dichuyen=true,wait=true;
	void Start () {
		player=GameObject.FindGameObjectWithTag("Player");
		anim=GetComponent<Animator>();
		hd=FindObjectOfType(typeof(HandleSound))as HandleSound;
	}
	
	
	void Update () {
		if(player.transform.position.x>transform.position.x){
			transform.rotation=new Quaternion(0, 180, 0,0);
		}else if(player.transform.position.x<transform.position.x){
			transform.rotation=Quaternion.identity;
		}
		if(!dichuyen){
			// Walking stops within 0.5 units of the player. Translate works in local space, so
			// Vector3.left follows the facing; at 2.5 units per second and 60 frames per second
			// that is about 0.042 units a frame.
			if(Mathf.Abs(player.transform.position.x-transform.position.x)>0.5f&&!isDie){
				transform.Translate(Vector3.left*speed*Time.deltaTime);
				anim.Play("DiRonRen");
			}
		}
	}
	void FixedUpdate(){
		// A hit on layer 13 at child 2 sets speed to 0, otherwise 2.5, so walking halts while that
		// point touches the layer.
		RaycastHit2D coli1=Physics2D.Raycast(transform.GetChild(2).gameObject.transform.position,Vector2.left,0f,1<<13);
		if(coli1.collider!=null){
			speed=0;
		}else{
			speed=2.5f;
		}
		RaycastHit2D coli=Physics2D.Raycast(transform.GetChild(1).gameObject.transform.position,Vector2.down,0f,1<<13);
		if(coli.collider!=null){
			// Kinematic while child 1 touches layer 13, so gravity no longer acts on the body;
			// dynamic again once it leaves.
			GetComponent<Rigidbody2D>().isKinematic=true;
		}else{
			GetComponent<Rigidbody2D>().isKinematic=false;
		}
	}
	void OnBecameVisible(){
		isDie=false;
		// Stopping by name first keeps a single firing loop when the object leaves view and comes
		// back.
		StopCoroutine("HitAndRun");
		StartCoroutine("HitAndRun");
	}
	void OnBecameInvisible(){
		isDie=true;
	}
	IEnumerator HitAndRun(){
		if(wait){
			yield return new WaitForSeconds(Random.Range(0f,7f));
			wait=false;
		}
		if(!isDie){
			anim.Play("BanPhao");
			yield return new WaitForSeconds(4.5f);
			// The loop restarts itself every 4.5 s and ends once isDie is true, which leaving the
			// camera view also sets.
			StartCoroutine("HitAndRun");
		}	
	}
	/// <summary>
	/// Blinks between half and full alpha at 0.3 s steps, 1.2 s in all, then destroys the object.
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
	void Fire(){
		// Facing left (y angle 0) gives a = 0.8, so the shot appears at x - 0.8; facing right it
		// appears at x + 0.8, both 0.2 above.
		float a=transform.eulerAngles.y==0?0.8f:-0.8f;
		Vector3 temp=new Vector3(transform.position.x-a, transform.position.y + 0.2f,transform.position.z);
		Instantiate(Resources.Load("DanLuc"),temp,Quaternion.identity);
	}
	void OnTriggerStay2D(Collider2D coli){
		if (coli.gameObject.tag == "ground") {
			GetComponent<Rigidbody2D>().isKinematic=true;
		}
	}
	void OnTriggerEnter2D(Collider2D coli){
		if(coli.gameObject.tag=="Player"&&!isDie){
			StartCoroutine("ChoChem");
		}else if(coli.gameObject.tag=="Dan"){
			isDie=true;
			Destroy(coli.gameObject);
			anim.Play("Chet1");
			// Sounds play only while the "sound" preference is 0.
			if (PlayerPrefs.GetInt ("sound") == 0) {
				hd.ControllEnemy(SoundEnemy.Die);
			}
		}else if(coli.gameObject.tag=="DaoPlayer"){
			isDie=true;
			anim.Play("ChetDao");
			if (PlayerPrefs.GetInt ("sound") == 0) {
				hd.ControllPlayer(SoundPlayer.DapChao);
				hd.ControllEnemy(SoundEnemy.Die2);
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
			StartCoroutine("w");
		}else if(coli.gameObject.tag=="ground"){

		}
	}
	/// <summary>
	/// Clears dichuyen after one second, which lets Update start walking.
	/// </summary>
	IEnumerator w(){
		yield return new WaitForSeconds(1.0f);
		dichuyen=false;
	}
	IEnumerator ChoChem(){
		anim.Play("DungNhin");
		yield return new WaitForSeconds(0.2f);
		// Skips the slash if the enemy died during the 0.2 s pause.
		if(!isDie){
			anim.Play("ChemDao");
		}
	}
}
