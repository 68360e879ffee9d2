/*
 * Keeps the camera level with the Player-tagged object as it moves right, never left, and stops
 * for good once that object passes x 134. A sound setting of 1 silences the camera's AudioSource.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour {
	private GameObject player;
	public bool stop;
	// Use this for initialization
	void Start () {
		player = GameObject.FindGameObjectWithTag("Player");
		stop = false;
		if(PlayerPrefs.GetInt("sound")==1){
			GetComponent<AudioSource>().enabled = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(player.transform.position.x > transform.position.x && !stop){
			transform.position = new Vector3(player.transform.position.x,transform.position.y,-10f);
		}
		if(player.transform.position.x > 134f){
			stop = true;
		}
	}
}
