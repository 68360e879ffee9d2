/*
 * Clicking this collider loads the StartGame scene.
 */
using UnityEngine;

public class Home1 : MonoBehaviour {
	void OnMouseDown(){
		Application.LoadLevel ("StartGame");
	}
}
