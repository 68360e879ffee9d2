/*
 * Launches a projectile along its facing and keeps it pointed along its velocity. On touching
 * ground or the player it freezes and enables its Animator.
 */
using UnityEngine;

public class DanToa : MonoBehaviour {

    void Start() {
        GetComponent<Rigidbody2D>().AddForce(transform.right * 400);
    }

    void Update() {
        transform.right = Vector3.Normalize(GetComponent<Rigidbody2D>().velocity * Time.deltaTime);
    }

    void OnTriggerEnter2D(Collider2D coli) {
        if (coli.gameObject.tag == "ground" || coli.gameObject.tag == "Player") {
            GetComponent<Rigidbody2D>().isKinematic = true;
            GetComponent<Animator>().enabled = true;
        }
    }
    void Huy() {
        Destroy(gameObject);
    }
}
