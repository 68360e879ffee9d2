/*
 * Drives the player hero: a parachute intro, keyboard and on-screen-button movement, jumping,
 * shooting or slashing, losing lives and respawning. Update ignores all input until NhayXong
 * clears NhayDu and while isDie is set. Ground collisions keep isJumpt current, and the enemy
 * trigger zone keeps chem current. A bullet hit costs a life and shows the game-over panel at
 * zero; HoiSinh then lifts the hero back in and sets newFeed, so the next ground contact starts
 * JustSpawn, which blinks and re-enables hits through okChem.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class controll : MonoBehaviour {
	//Các biến cơ bản
	private Animator anim;
	/// <summary>
	/// True only while touching a "ground" collider, so it acts as the grounded flag for jumping
	/// and for choosing Run over IDE.
	/// </summary>
	private bool isJumpt;
	/// <summary>
	/// stt is set by the on-screen buttons so Update's release branches do not replace the current
	/// animation with IDE; chem is true while an enemy is inside the trigger zone.
	/// </summary>
	private bool moveleft, moveright, jumpt,fire,stt,chem;
	private int slDan;
	//Biên cho UI
	public Text Dan;					//Số lượng đạn
	/// <summary>
	/// Static so other scripts can read it; Start resets it to 3 and each bullet hit takes one.
	/// </summary>
	public static int slMang;			//Số mạng còn
	private int slBoom;                 //Số lượng lựu đạn
	public Text Mang;
	public GameObject gOver, pnal;
	public static bool isDie;
	// Use this for initialization
	//dung truoc khi thieu gan 
	private bool NhayDu=true;
	void Start () {
		//Khởi tạo trạng thái 
		anim = GetComponent<Animator> ();
		isJumpt = false;
		moveleft = moveright = jumpt = fire = stt = false;
		chem = false;
		slDan = 50;
		slMang = 3;
		Dan.text = "x" + slDan;
		Mang.text = "x" + slMang;
		isDie = false;
	}
	//biến mới cho phep hồi sinh
	private bool newFeed;
	// Update is called once per frame
	void Update () {
		//Cho nhan vật nhay du trước khi điều khiển
		if(NhayDu==false && isDie==false){

			//Di chuyen sang phai
			if (Input.GetKey (KeyCode.F) || moveright) {
				// Facing right is rotation y = 0; the bullet code below tests eulerAngles.y
				// against 0 and 180 to choose a side.
				transform.rotation = new Quaternion (0f, 0f, 0f, 0f);
				transform.Translate (Vector3.right * 3f * Time.deltaTime);
				if(isJumpt==true){
					anim.Play ("Run");
				}
				else{
					anim.Play ("IDE");
				}
			}
			else if(Input.GetKeyUp(KeyCode.F) || moveright==false){
				if (stt == false) {
					anim.Play ("IDE");
				}
			}
			//Di chuyen sang trai
			if (Input.GetKey (KeyCode.A) || moveleft) {
				// Flipped to y = 180, so the local Translate right below moves the hero left.
				transform.rotation = new Quaternion (0f, 180f, 0f, 0f);
				// Blocks walking past 6.4 units left of the camera centre; with the camera at x =
				// 10 the hero stops at x = 3.6.
				if (transform.position.x > (Camera.main.transform.position.x - 6.4f)) {
					transform.Translate (Vector3.right * 3f * Time.deltaTime);
				}
				if (isJumpt == true) {
					anim.Play ("Run");
				} else {
					anim.Play ("IDE");
				}
			}
			else if(Input.GetKeyUp (KeyCode.A) || moveleft==false){
				if (stt == false && !Input.GetKey (KeyCode.F)) {
					anim.Play ("IDE");
				}
			}
			//Bắn
			if (fire == true) {
				anim.Play ("Fire");
				GameObject bullet = (GameObject)Instantiate (Resources.Load ("Bom"), transform.position, Quaternion.identity);
				if (transform.eulerAngles.y == 0) {
					Vector3 vitriBan = new Vector3 (transform.position.x + 1f, transform.position.y + 0.5f, 0);
					bullet.transform.position = vitriBan;
					bullet.GetComponent<Rigidbody2D> ().velocity = Vector2.right * 5f;
				} else if(transform.eulerAngles.y==180) {
					bullet.transform.rotation = new Quaternion (0f, 180f, 0f, 0f);
					bullet.GetComponent<Rigidbody2D> ().velocity = Vector2.left * 5;
					Vector3 vitriBan = new Vector3 (transform.position.x - 1f, transform.position.y + 0.5f, 0);
					bullet.transform.position = vitriBan;
				}
			}
			//Nhảy
			if (Input.GetKeyDown (KeyCode.Space) || jumpt) {
				// Jumping needs ground contact, so holding Space in the air adds nothing.
				if (isJumpt == true) {
					GetComponent<Rigidbody2D> ().velocity = Vector2.up * 5f;
				}
			}
		}    
	}
	//Nhay xong
	void NhayXong(){
		// Until this runs, Update ignores every input and landing plays ThaoDu instead of handing
		// over control.
		NhayDu = false;
	}
	//Kiểm tra va chạm
	void OnCollisionEnter2D(Collision2D coli){
		if (coli.gameObject.tag == "ground") {
			if(NhayDu==true){
				anim.Play ("ThaoDu");
			}
			// Set only by HoiSinh, so the blink protection starts on the first landing after a
			// respawn, not on every landing.
			if (newFeed==true) {
				newFeed = false;
				StartCoroutine ("JustSpawn");
			}
		}
	}
	//Khi người chơi rời khỏi mặt đất
	void OnCollisionExit2D(Collision2D coli){
		if (coli.gameObject.tag == "ground") {
			isJumpt = false;
		}
	}
	void OnCollisionStay2D(Collision2D coli){
		if (coli.gameObject.tag == "ground") {
			isJumpt = true;
		}
	}
	//Biến cho phép người chơi chém nếu có quái nằm trong vùng face
	void OnTriggerStay2D(Collider2D coli){
		if (coli.gameObject.tag == "enemy") {
			chem = true;
		}
	}
	//Biến cho phép người chơi chém nếu có quái nằm trong vùng face
	void OnTriggerExit2D(Collider2D coli){
		if (coli.gameObject.tag == "enemy") {
			chem = false;
		}
	}
	//Thú thử nghiệm!
	bool okChem = true;
	/// <summary>
	/// While okChem is false, bullets and spawn triggers are both ignored; HoiSinh clears it and
	/// JustSpawn sets it again.
	/// </summary>
	void OnTriggerEnter2D(Collider2D coli){
		if(okChem){
			//Kiem Tra va cham
			if(coli.gameObject.tag == "DanDich" && isDie == false){            				//Bị bắn
				slMang--;
				Debug.Log (slMang);
				Mang.text = "x"+slMang;
				isDie = true;
				anim.Play ("TrungDan");
				// Starting from 3 lives, the third hit reaches 0, shows gOver and hides pnal.
				if (slMang == 0) {
					gOver.gameObject.SetActive (true);
					pnal.gameObject.SetActive (false);
				}
			}else if(coli.gameObject.tag == "spawn"){
				// The spawned enemy appears 13 units behind the hero at the same height.
				Instantiate (Resources.Load ("ChayChem"), new Vector2 (transform.position.x - 13, transform.position.y), Quaternion.identity);
			}
		}
	}

	//Các phép kiểm tra nút bấm thực thi
	public void left(){
		moveleft = true;
		stt = true;
	}
	public void DesLeft(){
		moveleft = false;
		stt = false;
	}
	public void right(){
		moveright = true;
		stt = true;
	}
	public void DesRight(){
		moveright = false;
		stt = false;
	}
	public void oneShot(){
		stt = true;
		// An enemy in reach always turns the press into a slash, even with ammo left; with no
		// enemy and no ammo nothing happens.
		if(chem==false && slDan > 0 && isDie==false){
			slDan--;
			Dan.text = "x"+slDan;
			anim.Play ("Fire");
			GameObject bullet = (GameObject)Instantiate (Resources.Load ("Bom"), transform.position, Quaternion.identity);
			// Facing right from (2, -1), the bullet starts at (3, -0.5) moving right at 5 units
			// per second; when y is neither 0 nor 180 it keeps the hero's position and gets no
			// velocity.
			if (transform.eulerAngles.y == 0) {
				Vector3 vitriBan = new Vector3 (transform.position.x + 1f, transform.position.y + 0.5f, 0);
				bullet.transform.position = vitriBan;
				bullet.GetComponent<Rigidbody2D> ().velocity = Vector2.right * 5f;
			} else if(transform.eulerAngles.y==180) {
				bullet.transform.rotation = new Quaternion (0f, 180f, 0f, 0f);
				bullet.GetComponent<Rigidbody2D> ().velocity = Vector2.left * 5;
				Vector3 vitriBan = new Vector3 (transform.position.x - 1f, transform.position.y + 0.5f, 0);
				bullet.transform.position = vitriBan;
			}
		}
		else if (chem == true && isDie==false) {
			anim.Play ("ChemDao");
		}
	}
	public void oneJumpt(){

		if (isJumpt == true) {
			GetComponent<Rigidbody2D> ().velocity = Vector2.up * 5f;
		}

	}
	IEnumerator HoiSinh(){
		GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0.8f);
		yield return new WaitForSeconds (0.1f);
		GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1);
		yield return new WaitForSeconds (0.1f);
		GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0.8f);
		yield return new WaitForSeconds (0.1f);
		GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		// With lives left the hero respawns 10 units straight up; at zero it is also moved 15
		// units forward.
		int posx = (slMang == 0) ? 15 : 0;
		transform.position = new Vector3 (transform.position.x + posx, transform.position.y + 10, transform.position.z);
		anim.Play ("IDE");
		isDie = false;
		GetComponent<Rigidbody2D>().isKinematic=false;
		// Hits stay ignored until JustSpawn finishes after the next landing.
		okChem = false;
		newFeed = true;
	}

	IEnumerator JustSpawn(){
		//Nhấp nháy 8 lần trước khi cho phép va chạm lại
		for (int lan = 0; lan < 8; lan++) {
			GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0.8f);
			yield return new WaitForSeconds (0.2f);
			GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
			yield return new WaitForSeconds (0.2f);
		}
		okChem = true;
	}
}
