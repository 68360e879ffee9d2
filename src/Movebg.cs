/*
 * Scrolls the texture sideways by 0.05 per second of game time, so after 20 seconds the offset is
 * 1.
 */
using UnityEngine;

public class Movebg : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		Vector2 offset = new Vector2 (Time.time * .05f, 0f);
		GetComponent<Renderer> ().material.mainTextureOffset = offset;
	}
}
