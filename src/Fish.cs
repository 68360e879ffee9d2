/*
 * Swims horizontally at 2 units per second and dies on a Dan hit.
 */
using UnityEngine;

public class Fish : MonoBehaviour {
    private GameObject player;
    private float speed = 2f;
    void Start() {
        player = GameObject.FindGameObjectWithTag("Player");
        // Flipping when right of the player makes local right point to world left; e.g. a fish at
        // 8 with the player at 3 swims left.
        transform.rotation = transform.position.x > player.transform.position.x ? Quaternion.Euler(0, 180, 0) : Quaternion.Euler(0, 0, 0);
    }

    void Update() {
        transform.Translate(Vector3.right * speed * Time.deltaTime);
    }
    void OnTriggerEnter2D(Collider2D coli) {
        if (coli.gameObject.tag == "Dan") {
            speed = 0;
            GetComponent<PolygonCollider2D>().enabled = false;
            GetComponent<Animator>().Play("FishDie");
        }
    }
    void DesFish() {
        Destroy(gameObject);
    }
}
