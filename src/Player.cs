/*
 * Drives a two-part player character in a 2D side-scroller: the head and foot children each have
 * an Animator whose clip is picked by an integer state (sttHead, sttFoot) that input code sets and
 * Update applies each frame. Update reads the keyboard and CFInput for moving, crouching, aiming
 * up, firing, throwing and jumping, while the public Move/Stop/Fire methods do the same for
 * on-screen buttons. FixedUpdate sets isJumpt from a ground check, and most state changes depend
 * on that flag. Trigger contacts lower hel; when it reaches zero, Update starts the GameOver
 * coroutine, sometimes after a video ad, and HoiSinh later reverses that screen.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using SDK.Api;
public class Player : MonoBehaviour {
	private Animator head;
	private Animator foot;
	private GameObject Dau;
	private GameObject Chan;
	/// <summary>
	/// Head values 0 to 10 each select a head clip in Update's switch, and 4 and 9 play the same
	/// "fire" clip; foot values 0 to 4 do the same in the second switch.
	/// </summary>
	private int sttHead;	// 0: idle		// 1: chay
	private int sttFoot;	// 0: IDLE		// 1: Chay
	private bool fire;
	private bool nem;
	/// <summary>
	/// Static, so a single value is shared by every Player and can be read without a reference;
	/// Start resets it to false.
	/// </summary>
	public static bool direcUp;
	/// <summary>
	/// True while the ground-check circle overlaps layer 13, so it means grounded; jumps and most
	/// walk and crouch states are only applied while it is true.
	/// </summary>
	private bool isJumpt;
	private GameObject checkGround;
	private bool isNgoi;
	private float speed;
	private bool Chem;
	private bool isDie;
	private bool okChem;
	private bool stt = true;
	private int slDan;
	private int slBoom;
	public Text Boom;
	public GameObject gOver;
	public GameObject pnal;
	public GameObject icon;
	public GameObject btnReplay;
	public GameObject btnHome;
	public GameObject btnRate;
	public GameObject btnRespawn;
	public GameObject Enemy;
	public GameObject Pause;
	private HandleSound hd;
	private HeadPlayer hp;
	/// <summary>
	/// Set true on every airborne physics step, so the next ground collision resets both animations
	/// to idle exactly once.
	/// </summary>
	private bool first=true;
	/// <summary>
	/// Health on a 0 to 1 scale, also used as the fill of the hppl image; each enemy bullet takes
	/// 0.08, so 12 hits leave 0.04 and the 13th brings it below zero.
	/// </summary>
	private float hel=1;
	
	//qc
	private InterstitialAdControl interAdControl;
	private GAControl gaControl;
	/// <summary>
	/// Ensures Escape shows the exit ad only on the first press.
	/// </summary>
	private bool isShowBackToMenu=false;
	
	void Start () {
		Dau=transform.GetChild(0).gameObject;
		Chan=transform.GetChild(1).gameObject; 
		checkGround=transform.GetChild(2).gameObject;
		head=transform.GetChild(0).GetComponent<Animator>();
		foot=transform.GetChild(1).GetComponent<Animator>();
		direcUp=false;
		isNgoi=false;
		Chem=false;
		isDie=false;
		okChem=true;
		slBoom=30;
		Boom.text="x"+slBoom;
		// FindObjectOfType returns null when no such object is in the scene, and later calls on hd
		// or hp would then throw.
		hd=FindObjectOfType(typeof(HandleSound)) as HandleSound;
		hp=FindObjectOfType(typeof(HeadPlayer)) as HeadPlayer;
		
		interAdControl = new InterstitialAdControl ();
		interAdControl.setAdListener ();
		// Handlers are attached before loadAd, so callbacks from either placement reach them;
		// args.param carries the same placement string passed to loadAd.
		interAdControl.AdOpened += HandleAdOpened;
		interAdControl.AdFailed += HandleAdFailed;
		interAdControl.AdDismissed += HandleAdDismissed;
		
		interAdControl.loadAd ("game_over");
		interAdControl.loadAd ("exit_game");
		gaControl = new GAControl ();
		// Cleared at each start, so the respawn button shows at game over unless isRe is later set
		// to 1.
		PlayerPrefs.SetInt("isRe",0);
	}
	private bool hihi=false;
	private bool isFire=false;
	public Button hppl;
	private bool pause;
	private bool Gv;
	private bool tiepdat;
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape) && isShowBackToMenu == false) {
			interAdControl.showAd ("exit_game");
			isShowBackToMenu = true;
			gaControl.trackEvent ("Detail Screen", "Screen Follow", "Detail to Main", gaControl.getPackageName ());
		}
		// Everything below, including replaying the state clips, is skipped while dead or paused.
		if(!isDie&&!pause){
			switch(sttHead)
			{
			case 0:
				head.Play("DungIm");
				break;
			case 1:
				head.Play("CamSungChay");
				break;
			case 2:
				head.Play("NgoiIm");
				break;
			case 3:
				head.Play("Nhay");
				break;
			case 4:
				head.Play("fire");
				break;
			case 5:
				head.Play("GioSungLenTren");
				break;
			case 6:
				head.Play("DapChao");
				break;
			case 7:
				head.Play("NemBoom");
				break;
			case 8:
				head.Play("BanLenTren");
				break;
			case 9:
				head.Play("fire");
				break;
			case 10:
				head.Play("FireSit");
				break;
			}
			switch(sttFoot)
			{
			case 0:
				foot.Play("IDLE");
				break;
			case 1:
				foot.Play("Chay");
				break;
			case 2:
				foot.Play("Ngoi");
				break;
			case 3:
				foot.Play("Nhay");
				break;
			case 4:
				foot.Play("NgoiBan");
				break;
			}

			// Keeps the player no more than 8 units left of the camera so it cannot leave the
			// screen on that side.
			if(transform.position.x<Camera.main.transform.position.x-8)
			{
				transform.position=new Vector3(Camera.main.transform.position.x-8,transform.position.y,0);
			}
			// With horizontal input held, vertical input past 0.5 aims up and stops, past -0.5
			// crouches, and anything in between walks.
			if(CFInput.GetAxis("Horizontal")!=0)
			{

				if(CFInput.GetAxis("Vertical")>0.5f)
				{	
					speed=0;
					sttFoot=0;
					direcUp=true;		// dang nhac  len
					isNgoi=false;
					if(!fire)
					{
						sttHead=5;
					}
				}
				else if(CFInput.GetAxis("Vertical")<-0.5f)
				{	
					if(isJumpt)
					{
						if(!isFire)
						{
							sttHead=2;
						}
						isNgoi=true;
						sttFoot=isFire?4:2;
					}
					// Crouching shrinks the hitbox to 0.58 high even in the air, but the crouch
					// animation is only set while grounded.
					GetComponent<BoxCollider2D>().size=new Vector2(0.4f,0.58f);
					GetComponent<BoxCollider2D>().offset=new Vector2(0,-0.05f);
				}
				else
				{	
					direcUp=false;
					// Moves along local left; because facing right rotates the transform 180
					// degrees about y, local left then points right in world space, so this one
					// line moves in both directions.
					transform.Translate(Vector3.left*3*Time.deltaTime);
					GetComponent<BoxCollider2D>().size=new Vector2(0.4f,0.7f);
					GetComponent<BoxCollider2D>().offset=new Vector2(0,0.03f);
					if(isJumpt)
					{
						if(!fire)
						{
							sttHead=1;
						}
						sttFoot=1;
					}
					// Remembered so that landing while walking resumes the run state instead of
					// idle.
					tiepdat=true;
					isNgoi=false;
				}
			}
			
			
			// With no axis input and no fire held, the player returns to standing idle, and the
			// full-height collider is restored only on the ground.
			if(CFInput.GetAxis("Horizontal")==0&&CFInput.GetAxis("Vertical")==0&&isFire==false)
			{	
				speed=0;
				direcUp=false;

				isNgoi=false;
				if(isJumpt)
				{
					GetComponent<BoxCollider2D>().size=new Vector2(0.4f,0.7f);
					GetComponent<BoxCollider2D>().offset=new Vector2(0,0.03f);
				}
				if(!isFire)
				{
					if(isJumpt)
					{
						sttFoot=sttHead=0;
					}
					tiepdat=false;
				}
			}
			
			// Fire picks head 8 when aiming up, else 4, and crouching overrides both with head 10
			// and foot 4; while Chem is set by an enemy trigger, head 6 plays instead.
			if(CFInput.GetButtonDown("Fire1")||Input.GetKeyDown(KeyCode.Space))
			{
				isFire=true;
				if(!Chem)
				{
					
					sttHead=(direcUp)?8:4;
					sttHead=(isNgoi)?10:sttHead;
					sttFoot=(isNgoi)?4:sttFoot;
				}
				else
				{
					sttHead=6;
				}

				fire=true;
			}
			// On release, idle restores the pose after 0.05 s, while DapChaoXong waits 1 s.
			if(CFInput.GetButtonUp("Fire1"))
			{
				if(!Chem)
				{
					StartCoroutine("idle");
				}
				else
				{
					StartCoroutine("DapChaoXong");
				}
			}

			if(CFInput.GetButtonDown("Jump")&&!isDie)
			{
				stt=true;
				if(isJumpt&&!isDie)
				{
					// The keyboard jump uses speed 13, while the on-screen PlayerJumpt uses 9; the
					// sound plays only when the "sound" pref is 0.
					GetComponent<Rigidbody2D>().velocity=Vector2.up*13;
					if(PlayerPrefs.GetInt("sound")==0)
					{
						hd.ControllPlayer(SoundPlayer.Jumpt);
					}
				}
			}
			
			
			
			
			
			// isFire is set even when no bombs are left, but only a successful throw decrements
			// the count and schedules the spawn.
			if(CFInput.GetButtonDown("Fire2"))
			{
				isFire=true;
				if(slBoom>0)
				{
					nem=true;
					sttHead=7;
					slBoom--;
					Boom.text="x"+slBoom;
					Invoke("NemBoom",0.02f);
				}
			}
			if(CFInput.GetButtonUp("Fire2"))
			{
				isFire=false;
				StartCoroutine("NemBoomXong");
			}
			
			// di chuyen huong
			
			if(CFInput.GetAxis("Horizontal")>0)
			{
				transform.localRotation=new Quaternion(0,180,0,0);
				
			}
			else if(CFInput.GetAxis("Horizontal")<0)
			{
				
				transform.localRotation=new Quaternion(0,0,0,0);
			}
			
			// isDie blocks this block from the next frame on, so it runs once per death; with the
			// respawn counter at 0 a video is shown if ready, at 1 and 2 GameOver starts directly,
			// and at 3 a video is tried again, and the counter rises either way.
			if(hel<=0)
			{
				isDie=true;
				if(Advertisement.isSupported&&Advertisement.IsReady()&&PlayerPrefs.GetInt("respawn")%3==0)
				{
					ShowOptions options=new ShowOptions();
					options.resultCallback=HandleShowResult;
					Advertisement.Show("video",options);
					PlayerPrefs.SetInt("respawn",PlayerPrefs.GetInt("respawn")+1);
				}
				else
				{
					StartCoroutine("GameOver");
					PlayerPrefs.SetInt("respawn",PlayerPrefs.GetInt("respawn")+1);
				}
			}
			if(Input.GetKeyDown(KeyCode.Escape)&&isShowBackToMenu==false)
				{
					Application.LoadLevel("Scene1");
				}
			// Time is frozen and this block stops running, so only Continue clears pause.
			if(CFInput.GetButtonDown("Pause"))
			{
				pause=true;
				Pause.SetActive(true);
				Time.timeScale=0;
			}
		}
	}
	
	public void HandleAdOpened (object sender, AdListenerEventAgr args)
	{
	}
	/// <summary>
	/// Failure and dismissal are handled the same way: the exit placement loads StartGame and the
	/// game-over placement shows the game-over panel.
	/// </summary>
	public void HandleAdFailed (object sender, AdListenerEventAgr args)
	{
		if (args.param == "exit_game") {
			Application.LoadLevel ("StartGame");
		} else if (args.param == "game_over") {
			gOver.gameObject.SetActive (true);
			pnal.gameObject.SetActive (false);
			icon.gameObject.SetActive (false);
		}
	}
	public void HandleAdDismissed (object sender, AdListenerEventAgr args)
	{
		if (args.param == "exit_game") {
			Application.LoadLevel ("StartGame");
		} else if (args.param == "game_over") {
			gOver.gameObject.SetActive (true);
			pnal.gameObject.SetActive (false);
			icon.gameObject.SetActive (false);
		}
	}
	private bool Bettween(float a, float b, float c)
	{
		return (a>b&&a<c)?true:false;
	}
	public void Continue()
	{
		Time.timeScale=1;
		pause=false;
		Pause.SetActive(false);
	}
    /// <summary>
    /// Finished, skipped and failed videos all lead to the same GameOver sequence.
    /// </summary>
    void HandleShowResult(ShowResult result)
    {
        switch(result)
        {
            case ShowResult.Finished:
                StartCoroutine("GameOver");
                break;
            case ShowResult.Skipped:
                StartCoroutine("GameOver");
                break;
            case ShowResult.Failed:
                StartCoroutine("GameOver");
                break;
        }
    }
    
	/// <summary>
	/// The 0.3-radius circle tests only layer 13 (mask 1&lt;&lt;13); isJumpt is checked before
	/// being cleared, so the jump clips are assigned only on the first airborne step and never
	/// while firing or throwing.
	/// </summary>
	void FixedUpdate () {
		if(Physics2D.OverlapCircle(checkGround.transform.position,0.3f,1<<13)==null)
		{
			if(!fire&&!nem&&!isJumpt)
			{
				sttHead=3;
				sttFoot=3;
			}
			isJumpt=false;
			first=true;
			// The airborne hitbox is narrower and taller (0.35 by 0.8) and shifted 0.1 on x.
			GetComponent<BoxCollider2D>().offset=new Vector2(0.1f,0);
			GetComponent<BoxCollider2D>().size=new Vector2(0.35f,0.8f);
		}
		else
		{
			isJumpt=true;
		}
	}
	void DungIm()
	{
		head.Play("DungIm");
		foot.Play("IDLE");
	}
	/// <summary>
	/// After 0.05 s clears both fire flags and picks head 5 if aiming up, 2 if crouched, else 0.
	/// </summary>
	IEnumerator idle()
	{
		yield return new WaitForSeconds(0.05f);
		isFire=false;
		fire=false;
		sttHead=(direcUp)?5:0;
		sttHead=(isNgoi)?2:sttHead;
		sttFoot=(isNgoi)?2:sttFoot;
		
	}
	IEnumerator NemBoomXong()
	{
		yield return new WaitForSeconds(0.05f);
		sttHead=0;
		nem=false;
	}
	IEnumerator DapChaoXong()
	{
		yield return new WaitForSeconds(1);
		isFire=false;
		fire=false;
		sttHead=sttFoot=0;
	}
	/// <summary>
	/// A ground hit after being airborne resets to idle, and tiepdat then overrides that with the
	/// run state if walking.
	/// </summary>
	void OnCollisionEnter2D(Collision2D coli)
	{
		if(coli.gameObject.tag=="ground")
		{
			if(first)
			{
				sttHead=sttFoot=0;
				first=false;
			}
			if(tiepdat)
			{
				sttHead=sttFoot=1;
			}
			if(!okChem)
			{
				StartCoroutine("JustSpawn");
			}
		}
		else if(coli.gameObject.tag=="Respawn")
		{
			// A Respawn-tagged collision makes the body kinematic, so physics stops moving it
			// until HoiSinh clears that.
			GetComponent<Rigidbody2D>().isKinematic=true;
		}
	}
	/// <summary>
	/// Runs on every physics step of overlap, so water drains 0.01 per step; full health lasts
	/// about 100 steps, roughly 2 s at a 0.02 s fixed step.
	/// </summary>
	private void OnTriggerStay2D(Collider2D coli)
	{
		
		if(coli.gameObject.tag=="enemy")
		{
			Chem=true;
		}
		else if(coli.gameObject.tag=="water")
		{
			if(hel>0)
			{
				hel-=0.01f;
				hppl.image.fillAmount=hel;
			}
		}
	}
	void OnTriggerExit2D(Collider2D coli)
	{
		if(coli.gameObject.tag=="enemy")
		{	
			Chem=false;
		}
	}
	private void OnTriggerEnter2D(Collider2D coli)
	{
		if(coli.gameObject.tag=="DanDich")
		{
			hel-=0.08f;
			hppl.image.fillAmount=hel;
		}
	}
	
	/// <summary>
	/// The head and foot children are hidden and the root Animator and SpriteRenderer are shown
	/// instead, every enemy-tagged object is destroyed, and the four buttons slide in 0.1 s apart
	/// to x offsets of -5.4, -1.8, +1.8 and +5.4 from their parents, 3.2 below them.
	/// </summary>
	IEnumerator GameOver()
	{
		isDie=true;
		Dau.gameObject.SetActive(false);
		Chan.gameObject.SetActive(false);
		GetComponent<Animator>().enabled=true;
		GetComponent<Animator>().Play("idle");
		GetComponent<SpriteRenderer>().enabled=true;
		if(PlayerPrefs.GetInt("sound")==0)
		{
			hd.ControllPlayer(SoundPlayer.Die);
		}
		gOver.SetActive(true);
		
		
		Enemy.SetActive(false);
		pnal.SetActive(false);
        icon.SetActive(false);
		GameObject[] ene=GameObject.FindGameObjectsWithTag("enemy");
		if(ene.Length>0)
		{
			for(int i=0;i<ene.Length;i++)
			{
				Destroy(ene[i].gameObject);
			}
		}
        iTween.MoveTo(btnHome, iTween.Hash("x", btnHome.transform.parent.position.x - 5.4f, "y", btnHome.transform.parent.position.y - 3.2f, "time", .5f, "easetype", iTween.EaseType.easeOutBack));
		Debug.Log(btnHome.transform.parent.position);
		yield return new WaitForSeconds(0.1f);
        iTween.MoveTo(btnRespawn, iTween.Hash("x", btnRespawn.transform.parent.position.x - 1.8f, "y", btnRespawn.transform.parent.position.y - 3.2f, "time", .5f, "easetype", iTween.EaseType.easeOutBack));
        if (PlayerPrefs.GetInt("isRe")==1)
        {
            btnRespawn.SetActive(false);
        }
		yield return new WaitForSeconds(0.1f);
        iTween.MoveTo(btnReplay, iTween.Hash("x", btnReplay.transform.parent.position.x + 1.8f, "y", btnReplay.transform.parent.position.y - 3.2f, "time", .5f, "easetype", iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(0.1f);
        iTween.MoveTo(btnRate, iTween.Hash("x", btnRate.transform.parent.position.x + 5.4f, "y", btnRate.transform.parent.position.y - 3.2f, "time", .5f, "easetype", iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(0.3f);
	}
	/// <summary>
	/// Reverses GameOver, refills health, drops the player in at y 10 at the same x and lets the
	/// camera follow again.
	/// </summary>
	public void HoiSinh()
	{
		isDie=false;
		hel=1;
        hppl.image.fillAmount = hel;
		Dau.gameObject.SetActive(true);
		Chan.gameObject.SetActive(true);
		GetComponent<Animator>().enabled=false;
		GetComponent<SpriteRenderer>().enabled=false;
		GetComponent<Rigidbody2D>().isKinematic=false;
		gOver.SetActive(false);
		
		Enemy.SetActive(true);
		pnal.SetActive(true);
		icon.SetActive(true);
		transform.position=new Vector2(transform.position.x,10);
		Camera.main.GetComponent<CameraFollow>().stop=false;
	}
	/// <summary>
	/// On-screen button counterpart of walking: the identity rotation faces left, and the run clips
	/// apply only while grounded.
	/// </summary>
	public void MoveLeft()
	{
		transform.localRotation=new Quaternion(0,0,0,0);
		speed=3;
		if(isJumpt)
		{
			if(!fire)
			{
				sttHead=1;
			}
			sttFoot=1;
		}
		tiepdat=true;
	}
	public void StopMoveLeft()
	{
		speed=0;
		if(isJumpt)
		{
			sttHead=sttFoot=0;
		}	
		tiepdat=false;
	}
	public void MoveRight()
	{
		transform.localRotation=new Quaternion(0,180,0,0);
		speed=3;
		if(isJumpt)
		{
			if(!fire)
			{
				sttHead=1;
			}
			sttFoot=1;
		}
		tiepdat=true;
	}
	public void StopMoveRight()
	{
		speed=0;
		if(isJumpt)
		{
			sttHead=sttFoot=0;
		}
		tiepdat=false;
	}
	public void MoveUp()
	{
		direcUp=true;
		if(!fire){
		sttHead=5;
		}
	}
	public void StopMoveUp()
	{
		sttHead=0;
		direcUp=false;
	}
	/// <summary>
	/// isNgoi guards the head so it is set to crouch only once, and this hitbox uses offset 0 while
	/// the keyboard path uses -0.05.
	/// </summary>
	public void MoveDown()
	{
		if(isJumpt)
		{
			if(!isNgoi)
			{
				sttHead=2;
				isNgoi=true;
			}
			sttFoot=	2;
		}
		GetComponent<BoxCollider2D>().size=new Vector2(0.4f,0.58f);
		GetComponent<BoxCollider2D>().offset=new Vector2(0,0);
	}
	/// <summary>
	/// Restores standing at offset 0.06, slightly higher than the 0.03 used in Update.
	/// </summary>
	public void StopMoveDown()
	{
		sttFoot=sttHead=0;	
		isNgoi=false;
		GetComponent<BoxCollider2D>().size=new Vector2(0.4f,0.7f);
		GetComponent<BoxCollider2D>().offset=new Vector2(0,0.06f);
	}
	/// <summary>
	/// Same mapping as keyboard fire; only the standing shot (head 4) calls hp.BumChiu.
	/// </summary>
	public void PlayerFire()
	{
		if(!Chem)
		{
			sttHead=(direcUp)?8:4;	// ban len tren
			sttHead=(isNgoi)?10:sttHead;
			sttFoot=(isNgoi)?4:sttFoot;
			Debug.Log(sttFoot);
		}
		else
		{
			sttHead=6;
		}
		fire=true;
		if(sttHead==4)
		{
			hp.BumChiu();
		}
	}
	public void StopFire()
	{
		if(!Chem)
		{
			StartCoroutine("idle");
		}
		else
		{
			StartCoroutine("DapChaoXong");
		}
	}
	/// <summary>
	/// Same as the Fire2 path, but the spawn is delayed by 0.1 s instead of 0.02 s.
	/// </summary>
	public void PlayerBoom()
	{
		if(slBoom>0)
		{
			nem=true;
			sttHead=7;
			slBoom--;
			Boom.text="x"+slBoom;
			Invoke("NemBoom",0.1f);
		}
	}
	public void StopPlayerBoom()
	{
		StartCoroutine("NemBoomXong");
	}
	public void PlayerJumpt()
	{
		stt=true;
		if(isJumpt&&!isDie)
		{
			GetComponent<Rigidbody2D>().velocity=Vector2.up*9;
			if(PlayerPrefs.GetInt("sound")==0)
		{
			hd.ControllPlayer(SoundPlayer.Jumpt);
		}
		}
	}
	
	/// <summary>
	/// Flashes the root sprite to 0.8 alpha twice, clears all enemy-tagged objects, moves the
	/// player 20 right and 10 up, then swaps back to the head and foot sprites.
	/// </summary>
	IEnumerator NhapNhay()
	{
		GetComponent<SpriteRenderer>().color=new Color(1,1,1,0.8f);
		yield return new WaitForSeconds(0.1f);
		GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
		yield return new WaitForSeconds(0.1f);
		GetComponent<SpriteRenderer>().color=new Color(1,1,1,0.8f);
		yield return new WaitForSeconds(0.1f);
		GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
		
		GameObject[] gb=GameObject.FindGameObjectsWithTag("enemy");
		for(int i=0;i<gb.Length;i++)
		{
			Destroy(gb[i].gameObject);
			
		}
		transform.position=new Vector3(transform.position.x+20,transform.position.y+10,transform.position.z);
		GetComponent<Animator>().enabled=false;
		GetComponent<SpriteRenderer>().enabled=false;
		Dau.gameObject.SetActive(true);
		Chan.gameObject.SetActive(true);
		first=true;
		isDie=false;
	}
	/// <summary>
	/// Blinks the head and foot between 0.8 and full alpha three times over 1.8 s, six waits of 0.3
	/// s, before setting okChem.
	/// </summary>
	IEnumerator JustSpawn()
	{
		Dau.gameObject.GetComponent<SpriteRenderer>().color=new Color(1,1,1,0.8f);
		Chan.gameObject.GetComponent<SpriteRenderer>().color=new Color(1,1,1,0.8f);
		yield return new WaitForSeconds(0.3f);
		Dau.gameObject.GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
		Chan.gameObject.GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
		yield return new WaitForSeconds(0.3f);
		Dau.gameObject.GetComponent<SpriteRenderer>().color=new Color(1,1,1,0.8f);
		Chan.gameObject.GetComponent<SpriteRenderer>().color=new Color(1,1,1,0.8f);
		yield return new WaitForSeconds(0.3f);
		Dau.gameObject.GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
		Chan.gameObject.GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
		yield return new WaitForSeconds(0.3f);
		Dau.gameObject.GetComponent<SpriteRenderer>().color=new Color(1,1,1,0.8f);
		Chan.gameObject.GetComponent<SpriteRenderer>().color=new Color(1,1,1,0.8f);
		yield return new WaitForSeconds(0.3f);
		Dau.gameObject.GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
		Chan.gameObject.GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
		yield return new WaitForSeconds(0.3f);
		okChem=true;
	}
	/// <summary>
	/// Spawns the "lux" resource 0.3 ahead of the player and 0.8 above, picking the side from
	/// facing; a y angle other than exactly 0 or 180 spawns nothing.
	/// </summary>
	private void NemBoom()
	{
		if(transform.eulerAngles.y==0)
		{	
			Instantiate(Resources.Load("lux"),new Vector3(transform.position.x-0.3f,transform.position.y+0.8f,0),Quaternion.identity);
		}
		else if(transform.eulerAngles.y==180)
		{
			Instantiate(Resources.Load("lux"),new Vector3(transform.position.x+0.3f,transform.position.y+0.8f,0),Quaternion.identity);
		}
	}
}
