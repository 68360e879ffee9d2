/*
 * Stationary shooter: while visible and alive it loops Attack, whose animation drives Fire, and
 * each Dan hit costs 5 helth until it dies. isDie doubles as an off-screen pause, set on leaving
 * view and recomputed from helth on returning.
 */
using UnityEngine;
using System.Collections;

public class Flower : MonoBehaviour {
    private Animator anim;
    public GameObject dan;
    public int helth;
    private bool isDie, wait = true;
    public GameObject Boommm, DanCau, DanToa;
    // Use this for initialization
    void Start() {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update() {
    }
    IEnumerator Attack() {
        if (wait) {
            // Only the first pass waits 0 to 6 seconds, staggering flowers that appear together.
            yield return new WaitForSeconds(Random.Range(0, 6f));
            wait = false;
        }
        if (isDie == false) {
            anim.Play("FlowerFire");
            yield return new WaitForSeconds(Random.Range(2f, 5f));
            // Restarts itself by name, so StopCoroutine("Attack") in OnBecameVisible can end the
            // chain before a new one starts.
            StartCoroutine("Attack");
        }
    }
    void Fire() {
        // Integer Random.Range excludes the max, so this picks 0, 1 or 2.
        switch (Random.Range(0, 3)) {
            case 0:
                Instantiate(Boommm, new Vector3(transform.position.x, transform.position.y + 0.6f, 0), Quaternion.identity);
                break;
            case 1:
                Instantiate(DanCau, new Vector3(transform.position.x, transform.position.y + 1f, 0), Quaternion.identity);
                break;
            case 2:
                for (int i = -2; i <= 2; i++) {
                    GameObject damm = (GameObject)Instantiate(DanToa, new Vector3(transform.position.x, transform.position.y + 1f, 0), Quaternion.identity);
                    // i from -2 to 2 gives five leftward shots fanning from (-8.5, -2) to (-8.5,
                    // 2).
                    damm.GetComponent<Rigidbody2D>().velocity = new Vector2(-8.5f, i);
                }
                break;
        }
    }

    void Des() {
        Destroy(gameObject);
    }
    void OnBecameVisible() {
        isDie = helth <= 0;
        StopCoroutine("Attack");
        StartCoroutine("Attack");
    }
    void OnBecameInvisible() {
        isDie = true;
    }
    void OnTriggerEnter2D(Collider2D coli) {
        if (coli.gameObject.tag == "Dan") {
            Destroy(coli.gameObject);
            helth -= 5;
            if (helth <= 0) {
                GetComponent<PolygonCollider2D>().enabled = false;
                isDie = true;
                anim.Play("FloweDie");
            }
        }
    }
}
