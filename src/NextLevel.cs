/*
 * Loads Scene2 when an object tagged Player enters this trigger.
 */
using UnityEngine;

public class NextLevel : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D coli){
		if (coli.gameObject.tag == "Player") {
			Application.LoadLevel ("Scene2");
		}
	}
}
