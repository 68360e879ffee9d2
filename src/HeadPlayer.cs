/*
 * Spawns the player's "Bom" projectiles sideways or upward and drops a "lux" object, playing the
 * fire sound when the "sound" preference is 0.
 */
using UnityEngine;

public class HeadPlayer : MonoBehaviour {
	private HandleSound hd;
	// Use this for initialization
	void Start () {
		// Cached once in Start, and fire and FireUp call it directly, so a HandleSound must exist
		// in the scene before this runs.
		hd = FindObjectOfType(typeof(HandleSound)) as HandleSound;
	}
	
	void fire(){
		GameObject b = Instantiate(Resources.Load("Bom"),transform.position,Quaternion.identity) as GameObject;
		// Facing is read from the exact y rotation: 0 shoots left from slightly left of the
		// player, 180 shoots right; any other angle leaves the projectile at the spawn point with
		// no velocity set here.
		if(transform.eulerAngles.y == 0){
			Vector3 pos = new Vector3(transform.position.x-0.1f,transform.position.y+0.5f,0f);
			b.transform.rotation = new Quaternion(0f,180,0,0);
			b.transform.position = pos;
			b.GetComponent<Rigidbody2D>().velocity = Vector2.left * 8;
		}
		else if(transform.eulerAngles.y == 180){
			b.GetComponent<Rigidbody2D>().velocity = Vector2.right * 8;
			Vector3 pos = new Vector3(transform.position.x+0.1f,transform.position.y+0.5f,0f);
			b.transform.position = pos;
		}
		if(PlayerPrefs.GetInt("sound") == 0)
		{
			hd.ControllPlayer(SoundPlayer.Fire);
		}
	}
	public void BumChiu(){
		// Invoke looks the method up by name, so renaming fire would make this delayed shot stop
		// working.
		Invoke("fire",0.05f);
	}
	void BangChiu(){
		Invoke("FireUp",0.1f);
	}
	private void FireUp(){
		GameObject b = Instantiate(Resources.Load("Bom"),new Vector3(transform.position.x+0.15f,transform.position.y + 1.75f,transform.position.z),Quaternion.identity) as GameObject;
		b.transform.eulerAngles = new Vector3(0,0,90);
		b.GetComponent<Rigidbody2D>().velocity = Vector2.up * 8f;
		if(PlayerPrefs.GetInt("sound") == 0)
		{
			hd.ControllPlayer(SoundPlayer.Fire);
		}
	}
	void NemBoom(){
		Instantiate(Resources.Load("lux"),new Vector3(transform.position.x-0.3f,transform.position.y+0.8f,0f),Quaternion.identity);
	}
}
