using UnityEngine;

public class AISungLuc : MonoBehaviour {
	GameObject player;
	Animator anim;
	float kc;
	// Use this for initialization
	void Start () {

		player=GameObject.FindGameObjectWithTag("Player");
		anim=GetComponent<Animator> ();

		Invoke ("look", 0.5f);
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void look ()
	{
		transform.LookAt (player.transform);
		Invoke ("look", 0.5f);
	}
}
