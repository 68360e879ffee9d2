/*
 * Controls a lobbed player grenade that flies toward the player's facing and bounces, then
 * explodes into "No2" with the NemBom sound.
 */
using UnityEngine;

public class LuuDanPlayer : MonoBehaviour {
	private int nay;
	private HandleSound hd;
	// Use this for initialization
	void Start () {
		if(GameObject.FindGameObjectWithTag("Player").transform.eulerAngles.y==180){
			// A player facing 180 throws right at (8, 12), otherwise the throw goes left at (-8,
			// 12).
			GetComponent<Rigidbody2D>().velocity = new Vector2(8,12);
		}
		else GetComponent<Rigidbody2D>().velocity = new Vector2(-8,12);
		nay = 2;
		hd = FindObjectOfType(typeof(HandleSound)) as HandleSound;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter2D(Collision2D coli){
		if(coli.gameObject.tag == "ground" || coli.gameObject.tag == "top")
		{
			// nay starts at 2, so the first ground or top contact leaves 1 and the second reaches
			// 0 and explodes, while tank and enemy hits explode at once.
			nay --;
			if(nay==0){
				// Destroy takes effect at the end of the frame, so the next line can still read
				// this object's position.
				Destroy(gameObject);
				Instantiate(Resources.Load("No2"),transform.position,Quaternion.identity);
				if(PlayerPrefs.GetInt("sound")==0)
				hd.ControllPlayer(SoundPlayer.NemBom);
			}
		}
		else if(coli.gameObject.tag == "tank"){
			Destroy(gameObject);
			Instantiate(Resources.Load("No2"),transform.position,Quaternion.identity);
			if(PlayerPrefs.GetInt("sound")==0)
				hd.ControllPlayer(SoundPlayer.NemBom);
		}
	}
	void OnTriggerEnter2D(Collider2D coli){
		if(coli.gameObject.tag == "enemy")
		{
			Destroy(gameObject);
			Instantiate(Resources.Load("No2"),transform.position,Quaternion.identity);
			if(PlayerPrefs.GetInt("sound")==0)
				hd.ControllPlayer(SoundPlayer.NemBom);
		}
	}
}
