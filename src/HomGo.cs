/*
 * Obstacle with 100 health that loses 20 per Dan bullet, so the fifth hit takes it to exactly 0,
 * destroys it and spawns the No resource at its position.
 */
using UnityEngine;

public class HomGo : MonoBehaviour {
    private int health;
	// Use this for initialization
	void Start () {
        health = 100;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter2D(Collider2D coli)
    {
        if (coli.gameObject.tag == "Dan")
        {
            Destroy(coli.gameObject);
            health -= 20;
            if (health == 0)
            {
                Destroy(gameObject);
                Instantiate(Resources.Load("No"), transform.position, Quaternion.identity);
            }
        }
    }
}
