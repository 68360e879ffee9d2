/*
 * Drives an enemy that turns to face the player, walks along its local left toward them, plays a
 * repeating attack animation while on screen, and picks a death animation and sound from the tag
 * of whatever touches its trigger. Update handles facing and walking, FixedUpdate casts rays from
 * child 1 and child 2 to set the walking speed and the body's kinematic state, and the visibility
 * callbacks start and stop the AIBanPhao timer. The fields `dichuyen` and `isDie` are shared by
 * all of these: trigger callbacks and coroutines set them, and Update and AIBanPhao read them.
 */
using UnityEngine;
using System.Collections;

public class BanPhao : MonoBehaviour {
	GameObject player;
	Animator anim;
	HandleSound hd;
	/// <summary>
	/// Starts true, so the enemy stands still until the player has entered and then left its
	/// trigger; the `w` coroutine clears it one second after that exit.
	/// </summary>
	bool dichuyen=true;
	bool isNear;
	bool isDie;
	float speed;
	// Use this for initialization
	void Start () {
		player=GameObject.FindGameObjectWithTag("Player");
		anim=GetComponent<Animator> ();
		hd = FindObjectOfType(typeof(HandleSound)) as HandleSound;
	}
	
	// Update is called once per frame
	void Update () {

		// When the x positions are equal neither branch runs, so the last facing is kept.
		if(player.transform.position.x>transform.position.x){
			transform.rotation=new Quaternion(0,180,0,0);
		}else if(player.transform.position.x<transform.position.x){
			transform.rotation=Quaternion.identity;
		}
		if(dichuyen==false){
			// Walking stops once the enemy is within 0.5 units of the player horizontally, and it
			// never walks while `isDie` is set.
			if(Mathf.Abs(player.transform.position.x-transform.position.x)>0.5f&&!isDie){
				transform.Translate(Vector3.left*speed*Time.deltaTime);
				
				anim.Play("ChayBo");
			}
		}
	}

	void FixedUpdate()
	{

		// Zero-length cast from child 1, tested only against layer 13 (mask 1<<13). A hit sets
		// speed to 0, so Update's Translate moves nothing; otherwise the enemy walks at 2.5 units
		// per second.
		if (Physics2D.Raycast( transform.GetChild(1).gameObject.transform.position, -Vector2.right, 0f, 1<<13).collider != null)
		{
			speed=0;
		}
		else
		{
			speed=2.5f;
		}

		// Same layer-13 test from child 2, pointing down. A hit makes the Rigidbody2D kinematic,
		// so gravity no longer pulls it; with no hit, physics takes over again.
		if (Physics2D.Raycast( transform.GetChild(2).gameObject.transform.position, -Vector2.up, 0f, 1<<13).collider != null)
		{
			GetComponent<Rigidbody2D>().isKinematic=true;
		}
		else
		{
			GetComponent<Rigidbody2D>().isKinematic=false;
		}
	}
	void OnBecameVisible()
	{
		// `isDie` also means "off screen", so becoming visible clears it again.
		isDie=false;
		// The old pending call is cancelled first so that repeated visibility events never stack
		// several attack timers.
		CancelInvoke ("AIBanPhao");
		Invoke ("AIBanPhao", 1f);
	}
	void OnBecameInvisible()
	{
		isDie=true;
	}

	/// <summary>
	/// Reschedules itself every 4 seconds. The chain ends the first time it runs while `isDie` is
	/// set, and only OnBecameVisible starts it again.
	/// </summary>
	void AIBanPhao() {
		
		if (!isDie) {
			anim.Play ("NamBanPhao");
			Invoke ("AIBanPhao", 4f);
		}
	}

	/// <summary>
	/// Sounds play only when the "sound" PlayerPrefs value is 0. A "Dan" hit also destroys the
	/// object that hit the enemy.
	/// </summary>
	void OnTriggerEnter2D(Collider2D coli)
	{
		
		if(coli.gameObject.tag=="Player"){
			dichuyen=true;
			StartCoroutine ("ChoChem");
		}
		else if(coli.gameObject.tag=="Dan"){
			isDie=true;
			Destroy (coli.gameObject);
			anim.Play("Chet2");
			if(PlayerPrefs.GetInt ("sound")==0)
			{
				hd.ControllEnemy(SoundEnemy.Die);
			}
		}
		else if(coli.gameObject.tag=="lux"){
			isDie=true;
			anim.Play("ChetBoom");
			if(PlayerPrefs.GetInt ("sound")==0)
			{
				hd.ControllEnemy(SoundEnemy.Die2);
			}
		}
		else if(coli.gameObject.tag=="DaoPlayer"){
			isDie=true;
			
			anim.Play("ChetDao");
			if(PlayerPrefs.GetInt ("sound")==0)
			{
				hd.ControllPlayer(SoundPlayer.DapChao);
				hd.ControllEnemy(SoundEnemy.Die1);
			}
		}

	}

	void OnTriggerExit2D(Collider2D coli)
	{
		if(coli.gameObject.tag=="Player"){
			dichuyen=true;

			StartCoroutine ("w");
			
		}
	}
	IEnumerator w()
	{
		yield return new WaitForSeconds(1.0f);
		dichuyen=false;
	}
	IEnumerator ChoChem()
	{
		yield return new WaitForSeconds(0.5f);
		// Lifts the enemy by 0.15 units and moves child 2 to local y -0.35, which moves the start
		// of the downward ray used in FixedUpdate.
		transform.position=new Vector3(transform.position.x,transform.position.y+0.15f,0f);
		transform.GetChild(2).localPosition=new Vector3(transform.GetChild(2).localPosition.x,-0.35f,0f);
		if(!isDie){
			anim.Play("ChemDao");
		}
	}


	void fire()
	{
		// With a y euler angle of 0 the offset is 1.2, otherwise -1.2. For example, at x = 10 with
		// no rotation, "DanLuc" spawns at x = 8.8.
		float emitHA = transform.eulerAngles.y == 0 ? 1.2f : -1.2f;
		Vector3 emitt = new Vector3 (transform.position.x-emitHA, transform.position.y, 0);
		
		

		Instantiate (Resources.Load ("DanLuc"), emitt, Quaternion.identity);

	}
	/// <summary>
	/// Toggles alpha between 0.5 and 1 with four 0.3-second waits, about 1.2 seconds in all, then
	/// destroys the enemy.
	/// </summary>
	IEnumerator NhapNhay()
	{
		GetComponent<Renderer>().material.color = new Color(1, 1, 1, 0.5f);
		yield return new WaitForSeconds(.3f);
		GetComponent<Renderer>().material.color = new Color(1, 1, 1, 1);
		yield return new WaitForSeconds(.3f);
		
		GetComponent<Renderer>().material.color = new Color(1, 1, 1, 0.5f);
		yield return new WaitForSeconds(.3f);
		
		GetComponent<Renderer>().material.color = new Color(1, 1, 1, 1);
		yield return new WaitForSeconds(.3f);
		
		GetComponent<Renderer>().material.color = new Color(1, 1, 1, 0.5f);
		
		Destroy(gameObject);
	}
}
