/*
 * Moves the player left each frame at the shared static speed, which Start resets to 0. The first
 * two child animators play at 0.6 and switch to 2 once speed is exactly 7.
 */
using UnityEngine;

public class mainPlayer : MonoBehaviour {
    public static float speed;

	// Use this for initialization
	void Start () {
        transform.GetChild(0).gameObject.GetComponent<Animator>().speed = 0.6f;
        transform.GetChild(1).gameObject.GetComponent<Animator>().speed = 0.6f;
        speed = 0;
	}
	
	// Update is called once per frame
	void Update () {
	    transform.Translate(Vector3.left * speed * Time.deltaTime);
        if (speed == 7)
        {
            transform.GetChild(0).gameObject.GetComponent<Animator>().speed = 2f;
            transform.GetChild(1).gameObject.GetComponent<Animator>().speed = 2f;
        }
	}
}
