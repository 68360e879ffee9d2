/*
 * Drives a 2D player character from CFInput axes and buttons, keyboard keys, and public methods
 * that repeat the same actions. Update turns input into two integer state codes, sttHead and
 * sttFoot, and then plays the matching clip on the Animators of the first two child objects.
 * FixedUpdate and the collision callbacks work out whether the player is grounded, which gates
 * jumping and most pose changes. Health in hel drops in water and on DanDich triggers, and
 * reaching zero starts GameOver, which swaps to the root sprite, clears enemies and animates the
 * end buttons. Interstitial ads are shown on Escape and when slMang reaches zero, and their
 * callbacks change scene or show the game-over panel.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using SDK.Api;


public class TestJoyStick : MonoBehaviour {
	
	/// <summary>
	/// head and foot are the Animators on child 0 and child 1. Dau and Chan are those same children
	/// as GameObjects, and GameObject hides them when the root sprite takes over.
	/// </summary>
	Animator head;
	Animator foot;

	GameObject Dau;
	GameObject Chan;

	/// <summary>
	/// Animation codes read in Update: head 0 to 10 and foot 0 to 4 each map to one clip, and any
	/// other value plays nothing new. Head codes 4 and 9 both play "fire".
	/// </summary>
	int sttHead;
	int sttFoot;

	bool fire;
	bool nem;

	/// <summary>
	/// Static, so other classes can read whether the player is aiming up. Start resets it to false.
	/// </summary>
	public static bool direcUp;

	/// <summary>
	/// True when the ground check in FixedUpdate overlaps a layer 13 collider, so it means standing
	/// on ground. Jumping, running and crouch poses require it.
	/// </summary>
	bool isJumpt;
	GameObject checkGround;

	bool isNgoi;

	float speed;

	bool Chem;

	bool isDie;

	bool okChem;

	/// <summary>
	/// Static. Start sets it to 5, and Update shows the game_over ad the first time it is at or
	/// below zero.
	/// </summary>
	public static int slMang;
	int slDan;
	int slBoom;

	public Text Dan;
	public Text Mang;
	public Text Boom;

	public GameObject gOver;
	public GameObject pnal;
	public GameObject icon;
	public GameObject logo;
	public GameObject btnReplay;
	public GameObject btnHome;
	public GameObject btnRate;
	public GameObject Enemy;

	HandleSound hd;
	HeadPlayer hp;

	private InterstitialAdControl interAdControl;
	private GAControl gaControl;
	private bool isShowBackToMenu = false;

	/// <summary>
	/// hihi is set once the game_over ad has been requested, so the request happens at most once.
	/// Nothing in this class clears it.
	/// </summary>
	bool hihi;
	/// <summary>
	/// isFire is set by a Fire1 or Fire2 press and cleared after release. While it is set, Update
	/// skips its no-input reset to the idle pose.
	/// </summary>
	bool isFire;
	public Button hppl;
	/// <summary>
	/// Health runs from 1 down to 0 and is mirrored to the fill of hppl's image. At or below 0,
	/// Update starts GameOver.
	/// </summary>
	float hel = 1f;
	bool stt = true;
	
	// Use this for initialization
	void Start () {
		Dau = transform.GetChild (0).gameObject;
		Chan = transform.GetChild (1).gameObject;
		checkGround = transform.GetChild (2).gameObject;
		head = transform.GetChild (0).GetComponent<Animator> ();
		foot = transform.GetChild (1).GetComponent<Animator> ();

		direcUp = false;
		isNgoi = false;
		Chem = false;
		isDie = false;
		okChem = true;
		slMang = 5;
		// Counters are shown as "x" plus the number, so slBoom 30 shows "x30".
		Mang.text = "x" + slMang;
		slDan = 1;
		Dan.text = "--";
		slBoom = 30;
		Boom.text = "x" + slBoom;

		hd = FindObjectOfType (typeof(HandleSound)) as HandleSound;
		hp = FindObjectOfType (typeof(HeadPlayer)) as HeadPlayer;
		
		interAdControl = new InterstitialAdControl();
		interAdControl.setAdListener();
		interAdControl.AdOpened += HandleAdOpened;
		interAdControl.AdFailed += HandleAdFailed;
		interAdControl.AdDismissed += HandleAdDismissed;
		// Both placements are loaded up front under the names that the ad callbacks later compare
		// against args.param.
		interAdControl.loadAd("game_over");
		interAdControl.loadAd("exit_game");
		gaControl = new GAControl();
	}
	
	// Update is called once per frame
	void Update () {
		// Only the first Escape press shows the exit ad, because the flag stays set. The ad
		// callbacks then load StartGame.
		if (Input.GetKeyDown (KeyCode.Escape) && isShowBackToMenu == false) {
			this.interAdControl.showAd ("exit_game");
			this.isShowBackToMenu = true;
			
			gaControl.trackEvent ("Detail Screen","Screen Follow", "Detail to Main", gaControl.getPackageName ());
		}
		// Clips are replayed every frame from the current codes, so setting sttHead or sttFoot
		// anywhere is how the visible pose changes. While dead, the last pose is left alone.
		if (!isDie) {
			switch (sttHead) {
			case 0:
				head.Play ("DungIm");
				break;
			case 1:
				head.Play ("CamSungChay");
				break;
			case 2:
				head.Play ("NgoiIm");
				break;
			case 3:
				head.Play ("Nhay");
				break;
			case 4:
				head.Play ("fire");
				break;
			case 5:
				head.Play ("GioSungLenTren");
				break;
			case 6:
				head.Play ("DapChao");
				break;
			case 7:
				head.Play ("NemBoom");
				break;
			case 8:
				head.Play ("BanLenTren");
				break;
			case 9:
				head.Play ("fire");
				break;
			case 10:
				head.Play("FireSit");
				break;
			}
			switch (sttFoot) {
			case 0:
				foot.Play ("IDLE");
				break;
			case 1:
				foot.Play ("Chay");
				break;
			case 2:
				foot.Play ("Ngoi");
				break;
			case 3:
				foot.Play ("Nhay");
				break;
			case 4:
				foot.Play ("NgoiBan");
				break;
			}
		}

		// Keeps the player from dropping behind the camera: x is clamped to 6.3 units left of the
		// camera's x, and z is forced to 0.
		if (this.transform.position.x < Camera.main.transform.position.x - 6.3f) {
			this.transform.position = new Vector3(Camera.main.transform.position.x - 6.3f, this.transform.position.y, 0);
		}

		if (Input.GetKeyDown (KeyCode.Space)) {	//space
			PlayerFire();
		}

		if (slMang <= 0 && !hihi) {
			interAdControl.showAd ("game_over");
			hihi = true;
		}
		// A horizontal move counts only when Vertical is strictly between -0.45 and 0.45, so an
		// input of (0.8, 0.5) is neither a run nor an aim or crouch. Running poses are set only
		// when grounded, and the head keeps its firing pose.
		if (CFInput.GetAxis ("Horizontal") > 0 && Bettween(CFInput.GetAxis ("Vertical"), -0.45f, 0.45f) && !isDie) {
			direcUp = false;
			transform.Translate (Vector3.left * 3 * Time.deltaTime);
			if (isJumpt) {
				if(!fire)
					sttHead = 1;
				sttFoot = 1;//CamSungChay
			}
			tiepdat = true;
			isNgoi = false;
		}
		if (CFInput.GetAxis ("Horizontal") < 0 && Bettween(CFInput.GetAxis ("Vertical"), -0.45f, 0.45f) && !isDie) {
			direcUp = false;
			transform.Translate (Vector3.left * 3 * Time.deltaTime);
			if (isJumpt) {
				if(!fire)
					sttHead = 1;
				sttFoot = 1;
			}
			tiepdat = true;
			isNgoi = false;
		}
		// Aiming up puts the feet into the idle code and switches the head to the raised pose,
		// unless a shot is in progress.
		if (CFInput.GetAxis ("Vertical") > 0 && Bettween(CFInput.GetAxis("Horizontal"), -0.45f, 0.45f) && !isDie) {

			speed = 0;
			sttFoot = 0;
			direcUp = true;
			isNgoi = false;
			if(!fire)
				sttHead = 5;
		}
		// Crouching uses the firing-crouch foot clip when isFire is set. The smaller collider is
		// applied even in the air.
		if (CFInput.GetAxis ("Vertical") < 0 && Bettween(CFInput.GetAxis ("Horizontal"), -0.45f, 0.45f) && !isDie) {
			if(isJumpt){
			sttHead = 2;
			isNgoi = true;
			if(isFire){
				sttFoot = 4;
			}else{
					sttFoot = 2;}
			}

			speed = 0;
			GetComponent<BoxCollider2D> ().size = new Vector2(0.4f, 0.58f);
			GetComponent<BoxCollider2D> ().offset = new Vector2(0, -0.05f);
		}
		// With both axes exactly 0 and nothing held, this restores the standing collider and idle
		// codes when grounded. It also clears tiepdat so that a landing does not resume the run
		// pose.
		if(CFInput.GetAxis("Horizontal") == 0 && CFInput.GetAxis ("Vertical") == 0 && !isFire){
			speed = 0;
			direcUp = false;
			isNgoi = false;
			if(isJumpt){
				GetComponent<BoxCollider2D> ().size = new Vector2(0.4f, 0.7f);
				GetComponent<BoxCollider2D> ().offset = new Vector2(0, 0.03f);
			}

			if(!isFire){
			if(isJumpt){
				sttHead = sttFoot = 0;
			}
				tiepdat = false;

			}
					
		}

		// Chem is true while inside an enemy trigger, and then the press becomes code 6 instead of
		// a shot. Otherwise aiming up gives 8, crouching gives 10 with foot 4, and anything else
		// gives 4. Only code 4 calls hp.BumChiu, so upward, crouched and code 6 presses skip it.
		if (CFInput.GetButtonDown ("Fire1") && !isDie) {
			isFire = true;
			if(!Chem){
			if(direcUp){
				sttHead = 8;//BanLenTren
			}else{
				sttHead = 4;}
			if(isNgoi){
				sttHead = 10;
				sttFoot = 4;
			}

			}else{
				sttHead = 6;
			}
			fire = true;
			if(sttHead == 4){
				hp.BumChiu();
			}
		}
		// Release schedules the return to idle: 0.1 seconds later through idle after a shot, or 1
		// second later through DapChaoXong after code 6.
		if (CFInput.GetButtonUp ("Fire1")) {
			if(!Chem){
			StartCoroutine("idle");
			}else{
				StartCoroutine("DapChaoXong");
			}
	
		}

		// Jumps only when grounded, by setting velocity to (0, 9), which also drops any horizontal
		// velocity. The sound plays only when the "sound" preference is 0.
		if(CFInput.GetButtonDown("Jump") && !isDie)
		{
			stt = true;
			if(isJumpt && !isDie){
				GetComponent<Rigidbody2D>().velocity = Vector2.up * 9;	
				if(PlayerPrefs.GetInt("sound") == 0){
					hd.ControllPlayer(SoundPlayer.Jumpt);
				}
			}
		}
		// Each press with bombs left uses one, updates the label, and spawns the object 0.1
		// seconds later through NemBoom. At 0 bombs, only isFire changes.
		if (CFInput.GetButtonDown ("Fire2") && !isDie) {
			isFire = true;
			if(slBoom > 0){
			nem = true;
			sttHead = 7;
			
			slBoom-=1;
			Boom.text = "x" + slBoom;
			
				Invoke("NemBoom", 0.1f);
			}
		}
		if (CFInput.GetButtonUp("Fire2")) {	//b
			isFire = false;
			StartCoroutine("NemBoomXong");
		}

		// Facing is set by rotation from the sign of Horizontal, and NemBoom reads the resulting y
		// angle to pick the spawn side.
		if (CFInput.GetAxis ("Horizontal") > 0) {
			this.transform.localRotation = new Quaternion(0, 180, 0, 0);
		}
		else if (CFInput.GetAxis ("Horizontal") < 0) {
			this.transform.localRotation = new Quaternion(0, 0, 0, 0);
		}

		// GameOver sets isDie before its first yield, so this starts it only once.
		if (hel <= 0 && !isDie){
			StartCoroutine("GameOver");
		}

		if(Input.GetKeyDown(KeyCode.Escape) && isShowBackToMenu == false){
			Application.LoadLevel("Scene1");
		}
	}
	
	
	public void HandleAdOpened(object sender, AdListenerEventAgr args) {

	}
	
	/// <summary>
	/// Failed and dismissed ads are handled alike: exit_game loads StartGame, and game_over shows
	/// gOver and hides pnal and icon.
	/// </summary>
	public void HandleAdFailed(object sender, AdListenerEventAgr args) {
		if (args.param == "exit_game") {
			Application.LoadLevel ("StartGame");
		} else if(args.param == "game_over"){
			gOver.gameObject.SetActive(true);
			pnal.gameObject.SetActive(false);
			icon.gameObject.SetActive(false);
		}
	}
	
	public void HandleAdDismissed(object sender, AdListenerEventAgr args) {
		if (args.param == "exit_game") {
			Application.LoadLevel ("StartGame");
		} else if(args.param == "game_over"){
			gOver.gameObject.SetActive(true);
			pnal.gameObject.SetActive(false);
			icon.gameObject.SetActive(false);
		} 
	}

	/// <summary>
	/// The bounds are strict, so Bettween(0.45f, -0.45f, 0.45f) is false.
	/// </summary>
	bool Bettween(float a, float b, float c){
		if (a > b && a < c)
			return true;
		else 
			return false;
	}
	void FixedUpdate(){
		// The mask 1<<13 limits the 0.3 radius check to layer 13. With nothing found the player is
		// airborne: jump code 3 is set unless shooting, throwing or just leaving ground, first is
		// armed for the next landing, and the tall air collider is used.
		if (Physics2D.OverlapCircle (checkGround.transform.position, 0.3f, 1<<13) == null) {
						if (!fire && !nem && !isJumpt) {
								sttHead = 3;
								sttFoot = 3;
						}
						isJumpt = false;
						first = true;
						GetComponent<BoxCollider2D> ().offset = new Vector2 (0.1f, 0);
						GetComponent<BoxCollider2D> ().size = new Vector2 (0.35f, 0.8f);
				} else {
						isJumpt = true;

				}



	}

	void DungIm(){
		head.Play ("DungIm");
		foot.Play ("IDLE");
	}
	/// <summary>
	/// Runs 0.1 seconds after a shot is released. It clears the firing flags and returns the head
	/// to the up pose or idle, with crouch taking priority.
	/// </summary>
	IEnumerator idle(){
		yield return new WaitForSeconds (0.1f);
		isFire = false;
		fire = false;
		if (direcUp) {
						sttHead = 5;
				} else
						sttHead = 0;
		if (isNgoi) {
			sttHead = 2;
			sttFoot = 2;
		}
	}
	/// <summary>
	/// Ends the throw pose 0.1 seconds after release and leaves the foot code unchanged.
	/// </summary>
	IEnumerator NemBoomXong(){
		yield return new WaitForSeconds (0.1f);
		sttHead = 0;
		nem = false;
	}
	/// <summary>
	/// After code 6, waits 1 second, then clears the firing flags and resets both codes to idle.
	/// </summary>
	IEnumerator DapChaoXong(){
		yield return new WaitForSeconds (1);
		isFire = false;
		fire = false;
		sttHead = sttFoot = 0;
	}
	/// <summary>
	/// first is armed by FixedUpdate while airborne and used up by the next ground collision.
	/// tiepdat records whether movement input is held.
	/// </summary>
	bool first = true;
	bool tiepdat;

	/// <summary>
	/// On touching a "ground"-tagged body, the first contact after being airborne resets to idle,
	/// and the run codes then override that if movement is held. When okChem is false, the
	/// JustSpawn blink runs.
	/// </summary>
	void OnCollisionEnter2D(Collision2D coli){
		if(coli.gameObject.tag == "ground"){
			if(first){
			sttHead = sttFoot = 0;
			first = false;
			}
			if(tiepdat){
				sttHead = sttFoot = 1;
			}
			if(!okChem){
			StartCoroutine("JustSpawn");
			}
		}
	}


	/// <summary>
	/// Water drains 0.1 health per second while inside, so full health lasts about 10 seconds.
	/// Staying in an enemy trigger keeps Chem set until OnTriggerExit2D clears it.
	/// </summary>
	void OnTriggerStay2D(Collider2D coli){
			if(coli.gameObject.tag == "enemy"){
			Chem = true;
		}else if(coli.gameObject.tag == "water" && hel > 0){
			hel -=0.1f * Time.deltaTime;
			
			hppl.image.fillAmount = hel;
		}
	}

	void OnTriggerExit2D(Collider2D coli){
		if(coli.gameObject.tag == "enemy"){
			
			Chem = false;
		}
	}
		/// <summary>
		/// Each DanDich trigger entry takes a fixed 0.1, so about ten hits from full reach zero.
		/// </summary>
		void OnTriggerEnter2D(Collider2D coli){
		if(coli.gameObject.tag == "DanDich"){
			hel -=0.1f;
			
			hppl.image.fillAmount = hel;
		}
	}
	
	/// <summary>
	/// Marks death first so Update stops animating. It then swaps from the child sprites to the
	/// root Animator and SpriteRenderer, hides Enemy, and destroys every enemy-tagged object.
	/// </summary>
	IEnumerator GameOver(){
		isDie = true;
		Dau.gameObject.SetActive(false);
		Chan.gameObject.SetActive(false);
		GetComponent<Animator> ().enabled = true;
		GetComponent<Animator> ().Play ("idle");
		GetComponent<SpriteRenderer> ().enabled = true;
		if(PlayerPrefs.GetInt("sound") == 0){
			hd.ControllPlayer(SoundPlayer.Die);	
		}
		gOver.SetActive (true);
		Enemy.SetActive (false);

		pnal.SetActive (false);
		GameObject[] ene = GameObject.FindGameObjectsWithTag ("enemy");
		if (ene.Length > 0) {
						for (int i = 0; i < ene.Length; i++) {
								Destroy (ene [i].gameObject);
						}
				}
		// btnReplay scales to 1 over 1 second. After that wait, btnHome and btnRate appear at
		// scale 1 and slide to 2.5 units left and right of btnReplay's x.
		iTween.ScaleTo (btnReplay,iTween.Hash("x",1,"y",1,"time",1,"easetype",iTween.EaseType.easeInOutQuad));
		yield return new WaitForSeconds (1);
		btnHome.transform.localScale = new Vector3 (1, 1, 1);
		btnRate.transform.localScale = new Vector3 (1, 1, 1);
		iTween.MoveTo (btnHome,iTween.Hash("x",btnReplay.transform.position.x - 2.5f,"time",1f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo (btnRate, iTween.Hash("x",btnReplay.transform.position.x + 2.5f,"time",1f,"easetype",iTween.EaseType.linear));
	}






	/////////////  MOVE
	public void MoveLeft(){
		// These methods mirror the axis handling with the same codes and tiepdat rules, but facing
		// is set here directly.
		this.transform.localRotation = new Quaternion(0, 0, 0, 0);
		speed = 3;
		if (isJumpt) {
						if(!fire)
							sttHead = 1;
						sttFoot = 1;//CamSungChay
				}
		tiepdat = true;
	}
	/// <summary>
	/// Stopping resets to idle only when grounded, and leaves airborne poses to FixedUpdate and the
	/// landing.
	/// </summary>
	public void StopMoveLeft(){
		speed = 0;
		if (isJumpt) {
			sttHead = sttFoot = 0;
		}
		tiepdat = false;
	}
	public void MoveRight(){
		this.transform.localRotation = new Quaternion(0, 180, 0, 0);
		speed = 3;
		if (isJumpt) {
						if(!fire)
							sttHead = 1;
				sttFoot = 1;//CamSungChay
				}
		tiepdat = true;
	}
	public void StopMoveRight(){
		speed = 0;
		if (isJumpt) {
			sttHead = sttFoot = 0;
		}
		tiepdat = false;
	}
	public void MoveUp(){
		direcUp = true;
						if(!fire)
							sttHead = 5;
	}
	public void StopMoveUp(){
		sttHead = 0;
		direcUp = false;
	
	}
	/// <summary>
	/// Enters crouch codes only when grounded. The collider offset is 0 here, while the axis path
	/// uses -0.05.
	/// </summary>
	public void MoveDown(){
				if(isJumpt){
				if(!isNgoi){
					sttHead = 2;//NgoiIm
					isNgoi = true;
				}
					sttFoot = 2;
				}
		
		GetComponent<BoxCollider2D> ().size = new Vector2(0.4f, 0.58f);
		GetComponent<BoxCollider2D> ().offset = new Vector2(0, 0);
	}
	public void StopMoveDown(){
		sttFoot = 0;
		sttHead = 0;
		isNgoi = false;
		GetComponent<BoxCollider2D> ().size = new Vector2(0.4f, 0.7f);
		GetComponent<BoxCollider2D> ().offset = new Vector2(0, 0.06f);
	}

	/// <summary>
	/// Picks codes the same way as the Fire1 press in Update, but does not set isFire.
	/// </summary>
	public void PlayerFire(){
		if (!Chem) {
			if(direcUp){
				sttHead = 8;//BanLenTren
			}else{
				sttHead = 4;}
			if(isNgoi){
				sttHead = 10;
				sttFoot = 4;
			}
			Debug.Log (sttFoot);
		} else {
			sttHead = 6;
		}
		fire = true;
		if(sttHead == 4){
			hp.BumChiu();
		}
		
	}
	public void StopFire(){
		if (!Chem) {
			StartCoroutine("idle");
		}else{
			StartCoroutine("DapChaoXong");
		}
	}
	/// <summary>
	/// Matches the Fire2 press in Update apart from isFire.
	/// </summary>
	public void PlayerBoom(){
		if(slBoom > 0){
			nem = true;
			sttHead = 7;
			slBoom-=1;
			Boom.text = "x" + slBoom;
			Invoke("NemBoom", 0.1f);
		}
	}

	public void StopPlayerBoom(){
		StartCoroutine("NemBoomXong");
	}
	public void PlayerJumpt(){
		stt = true;
		if(isJumpt && !isDie){
			GetComponent<Rigidbody2D>().velocity = Vector2.up * 9;	
			if(PlayerPrefs.GetInt("sound") == 0){
				hd.ControllPlayer(SoundPlayer.Jumpt);
			}
			
		}
	}



	/// <summary>
	/// Blinks the root sprite twice over 0.3 seconds. It then moves the player 10 units up while
	/// lives remain, or otherwise clears enemies and moves 20 right and 10 up. Finally it reverses
	/// the sprite swap from GameOver, clears isDie, and arms first.
	/// </summary>
	IEnumerator NhapNhay(){
		GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 0.8f);
		yield return new WaitForSeconds (0.1f);
		GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 1f);
		yield return new WaitForSeconds (0.1f);
		GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 0.8f);
		yield return new WaitForSeconds (0.1f);
		GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 1f);
		if (slMang > 0) {
						transform.position = new Vector3 (transform.position.x, transform.position.y + 10, transform.position.z);
				} else {
						GameObject[] gb = GameObject.FindGameObjectsWithTag ("enemy");
						for (int i = 0; i < gb.Length; i++) {
								Destroy (gb [i].gameObject);
						}
						transform.position = new Vector3 (transform.position.x + 20, transform.position.y + 10, transform.position.z);
				}
		GetComponent<Animator> ().enabled = false;
		GetComponent<SpriteRenderer> ().enabled = false;
		Dau.gameObject.SetActive (true);
		Chan.gameObject.SetActive (true);
		first = true;
		isDie = false;

	}

	/// <summary>
	/// Alternates both child sprites between 0.8 and full alpha every 0.3 seconds, about 1.8
	/// seconds in total, then sets okChem to true.
	/// </summary>
	IEnumerator JustSpawn(){
		Dau.gameObject.GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 0.8f);
				Chan.gameObject.GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 0.8f);
		yield return new WaitForSeconds (0.3f);
		Dau.gameObject.GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 1f);
				Chan.gameObject.GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 1f);
		yield return new WaitForSeconds (0.3f);
		Dau.gameObject.GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 0.8f);
				Chan.gameObject.GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 0.8f);
		yield return new WaitForSeconds (0.3f);
		Dau.gameObject.GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 1f);
				Chan.gameObject.GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 1f);
		yield return new WaitForSeconds (0.3f);
		Dau.gameObject.GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 0.8f);
				Chan.gameObject.GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 0.8f);
		yield return new WaitForSeconds (0.3f);
		Dau.gameObject.GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 1f);
				Chan.gameObject.GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 1f);
		yield return new WaitForSeconds (0.3f);
		okChem = true;
	}
	/// <summary>
	/// Spawns the "lux" resource 0.8 units up and 0.3 units to the side: left at y angle 0, right
	/// at 180, and not at all for any other angle.
	/// </summary>
	void NemBoom(){
		if (transform.eulerAngles.y == 0) {
			Instantiate (Resources.Load ("lux"), new Vector3 (this.transform.position.x - 0.3f, this.transform.position.y + 0.8f, 0), Quaternion.identity);				
		} 
		else if (transform.eulerAngles.y == 180) {
			Instantiate (Resources.Load ("lux"), new Vector3 (this.transform.position.x + 0.3f, this.transform.position.y + 0.8f, 0), Quaternion.identity);	
		}
	}
}
