/*
 * Loads the Play2 scene when an object tagged Player enters this trigger.
 */
using UnityEngine;

public class ChangeScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter2D(Collider2D coli){
		if(coli.gameObject.tag == "Player"){
			Application.LoadLevel ("Play2");										//Chuyển sang scene Play2
		}
	}
}
