using UnityEngine;

public class MoveCam3 : MonoBehaviour {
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
			iTween.MoveTo(Camera.main.gameObject,new Vector3(110,0,-10),1f);
			Destroy (gameObject);
		}
	}
}
