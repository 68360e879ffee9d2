using UnityEngine;

public class MoveCam1 : MonoBehaviour {
	public CameraFollow cmr;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D coli)
	{
		if (coli.gameObject.tag == "Player") {
			cmr.stop = true;
			Destroy (gameObject);
		}
	}
}
