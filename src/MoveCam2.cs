/*
 * When the player enters, clears the camera stop flag and removes itself.
 */
using UnityEngine;

public class MoveCam2 : MonoBehaviour {
	public CameraFollow cmr;
	void OnTriggerEnter2D(Collider2D coli)
	{
		if (coli.gameObject.tag == "Player") {
			cmr.stop = false;
			Destroy (gameObject);
		}
	}

}
