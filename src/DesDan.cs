/*
 * Stops a projectile on touching the player or ground: resets its scale, halts it, disables its
 * collider so it triggers once, and enables its Animator; it is destroyed off screen or via Huy.
 */
using UnityEngine;

public class DesDan : MonoBehaviour {

    void OnTriggerEnter2D(Collider2D coli) {
        if (coli.gameObject.tag == "Player" || coli.gameObject.tag == "ground") {
            transform.localScale = new Vector3(1f, 1f, 1f);
            GetComponent<Rigidbody2D>().velocity = Vector2.zero;
            GetComponent<CircleCollider2D>().enabled = false;
            GetComponent<Animator>().enabled = true;
        }
    }
    void OnBecameInvisible() {
        Destroy(gameObject);
    }
    void Huy() {
        Destroy(gameObject);
    }
}
