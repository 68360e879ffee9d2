/*
 * Drives a melee enemy that wakes when the player is near, chases along x and slashes on contact.
 * Update turns dichuyen and isDie into facing, animation and movement. FixedUpdate toggles the
 * Rigidbody2D between kinematic and dynamic from two ground probes. The trigger callbacks set the
 * flags and start the timed coroutines. isDie is only ever set true, so a killing hit ends chasing
 * and slashing for good.
 */
using UnityEngine;
using System.Collections;

public class ChiHuy : MonoBehaviour {
    private GameObject player;
    private Animator anim;
    private bool PlayerDie;
    private HandleSound hd;
    private bool dichuyen, isDie, xa = true;
    private float speed;

    void Start() {
        player = GameObject.FindGameObjectWithTag("Player");
        anim = GetComponent<Animator>();
        PlayerDie = false;
        hd = FindObjectOfType(typeof(HandleSound)) as HandleSound;
    }

    void Update() {
        if (!isDie) {
            // The difference is negative whenever the enemy is left of the player, so that case
            // also passes; e.g. enemy at 12 and player at 4 gives 8 < 9, and the wake-up animation
            // plays once because xa is then cleared.
            if (transform.position.x - player.transform.position.x < 9 && xa == true) {
                transform.rotation = Quaternion.identity;
                anim.Play("HoangSo");
                xa = false;
            }
            if (dichuyen && !isDie) {
                // Flips when the player is more than 0.5 units to the right; Translate works in
                // local space, so the flipped rotation turns Vector3.left into a move toward the
                // player at 2.5 units per second.
                transform.rotation = (player.transform.position.x - transform.position.x) > 0.5f ? new Quaternion(0, 180, 0, 0) : Quaternion.identity;
                anim.Play("ChayBo");
                transform.Translate(Vector3.left * 2.5f * Time.deltaTime);
            }
        }
    }
    void Chay() {
        dichuyen = true;
    }
    void FixedUpdate() {
        // A zero-length probe at child 1 looks for ground under the feet, and a 0.2-unit probe
        // from child 2 toward world right looks for ground ahead; the mask keeps only the ground
        // layer.
        RaycastHit2D hit = Physics2D.Raycast(transform.GetChild(1).position, Vector2.down, 0, 1 << LayerMask.NameToLayer("ground"));
        RaycastHit2D hit1 = Physics2D.Raycast(transform.GetChild(2).position, Vector2.right, 0.2f, 1 << LayerMask.NameToLayer("ground"));

        if (hit.collider != null) {
            if (hit1.collider != null) {
                // Grounded with ground ahead makes the body dynamic and pushes it up to hop;
                // grounded and clear holds it kinematic; airborne and clear lets gravity act.
                GetComponent<Rigidbody2D>().isKinematic = false;
                GetComponent<Rigidbody2D>().AddForce(Vector2.up * 100);
            } else
                GetComponent<Rigidbody2D>().isKinematic = true;
        } else if (hit1.collider == null) GetComponent<Rigidbody2D>().isKinematic = false;
    }
    void OnTriggerEnter2D(Collider2D coli) {
        if (coli.gameObject.tag == "Player" && !isDie) {
            dichuyen = false;
            StartCoroutine("ChoChem");
        } else if (coli.gameObject.tag == "Dan") {
            isDie = true;
            Destroy(coli.gameObject);
            anim.Play("Chet1");
            // PlayerPrefs.GetInt returns 0 for an unset key, so sound plays unless the setting
            // holds another value.
            if (PlayerPrefs.GetInt("sound") == 0) {
                hd.ControllEnemy(SoundEnemy.Die);
            }
        } else if (coli.gameObject.tag == "DaoPlayer") {
            isDie = true;
            anim.Play("ChetDao");
            if (PlayerPrefs.GetInt("sound") == 0) {
                hd.ControllEnemy(SoundEnemy.Die2);
            }
        } else if (coli.gameObject.tag == "lux") {
            isDie = true;
            anim.Play("ChetBoom");
            if (PlayerPrefs.GetInt("sound") == 0) {
                hd.ControllEnemy(SoundEnemy.Die1);
            }
        }
    }
    IEnumerator ChoChem() {
        anim.Play("DungNhin");
        yield return new WaitForSeconds(0.5f);
        if (isDie == false) {
            anim.Play("ChemDao");
        }
    }
    void OnTriggerExit2D(Collider2D coli) {
        if (coli.gameObject.tag == "Player") {
            dichuyen = true;
        }
    }
    IEnumerator w() {
        yield return new WaitForSeconds(1);
        dichuyen = false;
    }
    void awsome() {
        if (PlayerPrefs.GetInt("sound") == 0) {
            hd.ControllEnemy(SoundEnemy.Awsome);
        }
    }

    IEnumerator NhapNhay() {
        GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
        yield return new WaitForSeconds(0.3f);
        GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        yield return new WaitForSeconds(0.3f);
        GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
        yield return new WaitForSeconds(0.3f);
        GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        yield return new WaitForSeconds(0.3f);
        GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
        Destroy(gameObject);
    }
}
