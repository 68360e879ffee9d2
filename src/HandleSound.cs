/*
 * Looks up a sound request enum and plays the matching Inspector-assigned AudioClip once at this
 * object's position. Player and projectile scripts each find the single instance with
 * FindObjectOfType. They then call ControllPlayer, ControllEnemy or OtherSounds, after checking
 * the "sound" PlayerPrefs key themselves.
 */
using UnityEngine;

public class HandleSound : MonoBehaviour {

	/// <summary>
	/// Every case below plays exactly one of these serialized fields, so a field left unassigned
	/// gives that sound no clip to play.
	/// </summary>
	public AudioClip PlayerDie;
	public AudioClip PlayerFire;
	public AudioClip PlayerJumpt;
	public AudioClip PlayerBoom;
	public AudioClip DapChao;
	public AudioClip EnemyDie;
	public AudioClip EnemyDie1;
	public AudioClip EnemyDie2;
	public AudioClip EnemyBoom;
	public AudioClip EnemyFire;
	public AudioClip EnenyRocket;
	public AudioClip EnemyTankNo;
	public AudioClip Awsome;
	public AudioClip BomRoi;
	public AudioClip Coli;
	public void ControllPlayer(SoundPlayer s){
		// There is no default case, so enum values not listed here play nothing.
		switch(s){
		case SoundPlayer.Die:
			// PlayClipAtPoint creates a temporary AudioSource at the position and removes it when
			// the clip ends, so overlapping sounds do not cut each other off.
			AudioSource.PlayClipAtPoint(PlayerDie,transform.position);
			break;
		case SoundPlayer.NemBom:
			AudioSource.PlayClipAtPoint(PlayerBoom,transform.position);
			break;
		case SoundPlayer.Fire:
			AudioSource.PlayClipAtPoint(PlayerFire,transform.position);
			break;
		case SoundPlayer.Jumpt:
			AudioSource.PlayClipAtPoint(PlayerJumpt,transform.position);
			break;
		case SoundPlayer.DapChao:
			AudioSource.PlayClipAtPoint(DapChao,transform.position);
			break;
		}
	}
	public void OtherSounds(OtherSound s){
		switch(s){
		case OtherSound.BomRoi:
			AudioSource.PlayClipAtPoint(BomRoi,transform.position);
			break;
		case OtherSound.Coli:
			AudioSource.PlayClipAtPoint(Coli,transform.position);
			break;
		}
	}
	public void ControllEnemy(SoundEnemy s){
		switch(s){
		case SoundEnemy.Boom:
			AudioSource.PlayClipAtPoint(EnemyBoom,transform.position);
			break;
		case SoundEnemy.Die:
			AudioSource.PlayClipAtPoint(EnemyDie,transform.position);
			break;
		case SoundEnemy.Die1:
			AudioSource.PlayClipAtPoint(EnemyDie1,transform.position);
			break;
		case SoundEnemy.Die2:
			AudioSource.PlayClipAtPoint(EnemyDie2,transform.position);
			break;
		case SoundEnemy.Fire:
			AudioSource.PlayClipAtPoint(EnemyFire,transform.position);
			break;
		case SoundEnemy.Rocket:
			AudioSource.PlayClipAtPoint(EnenyRocket,transform.position);
			break;
		case SoundEnemy.TankNo:
			AudioSource.PlayClipAtPoint(EnemyTankNo,transform.position);
			break;
		case SoundEnemy.Awsome:
			AudioSource.PlayClipAtPoint(Awsome,transform.position);
			break;
		}
	}
}
