using UnityEngine;

public class MoveCam : MonoBehaviour {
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
			Instantiate (Resources.Load ("MayBay"), new Vector3 (56f, 9.5f, 0f), Quaternion.identity);
			Destroy (gameObject);
		}
	}
}
