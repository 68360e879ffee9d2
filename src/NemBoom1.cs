/*
 * Variant grenade soldier that throws Boom2 grenades at random intervals until the player first
 * gets more than 0.5 units to its right. It then stops throwing and runs. Update starts the run
 * and moves it, and cc enables facing the player 1.3 seconds later. FixedUpdate sets speed and
 * kinematic state from two probes. The trigger callbacks pause and resume the run and handle
 * deaths. isDie is also set off screen and cleared on returning.
 */
using UnityEngine;
using System.Collections;

public class NemBoom1 : MonoBehaviour
{
    private Animator anim;
    private GameObject player;
    private HandleSound hd;
    private bool dichuyen, isNear, isDie;
    private float speed;
    private bool move1;
    private int dem;
    private bool gr;
    /// <summary>
    /// chay latches once the run begins; it also ends the NemBoom loop, so no throws follow.
    /// </summary>
    private bool chay = false;
    private bool wait = true;
    void Start()
    {
        anim = GetComponent<Animator>();
        player = GameObject.FindGameObjectWithTag("Player");
        hd = FindObjectOfType(typeof(HandleSound)) as HandleSound;
    }
    void Update()
    {
        // Facing only tracks the player once gr is set by cc; until then the rotation stays as it
        // was.
        if (gr)
        {
            if (player.transform.position.x > transform.position.x && !isDie)
            {
                transform.rotation = new Quaternion(0, 180, 0, 0);
            }
            else if (player.transform.position.x < transform.position.x && !isDie)
            {
                transform.rotation = Quaternion.identity;
            }
        }
        if (player.transform.position.x - transform.position.x > 0.5f && !chay)
        {
            chay = true;
            move1 = true;
            StartCoroutine("cc");
        }
        // Moves in local left: with an unflipped rotation it heads to world left, away from a
        // player on its right, until gr flips it, after which it moves toward the player.
        if (move1 && !isDie)
        {
            transform.Translate(Vector3.left * speed * Time.deltaTime);
            anim.Play("DiRonRen");
        }
    }

    IEnumerator cc()
    {
        yield return new WaitForSeconds(1.3f);
        gr = true;
    }


    void FixedUpdate()
    {
        // The zero-length ground probe at child 2 holds the body kinematic while grounded and
        // dynamic otherwise; the child 1 probe zeroes speed when ground blocks it.
        RaycastHit2D hitRon = Physics2D.Raycast(transform.GetChild(2).position, Vector2.down, 0, 1 << LayerMask.NameToLayer("ground"));
        if (hitRon.collider != null)
        {
            GetComponent<Rigidbody2D>().isKinematic = true;
        }
        else
        {
            GetComponent<Rigidbody2D>().isKinematic = false;
        }


        RaycastHit2D hit = Physics2D.Raycast(transform.GetChild(1).position, Vector2.left, 0, 1 << LayerMask.NameToLayer("ground"));
        if (hit.collider != null)
        {
            speed = 0;
        }
        else
        {
            speed = 2.5f;
        }
    }
    void OnBecameVisible()
    {
        isDie = false;
        StopCoroutine("NemBoom");
        // Stop before start leaves a single NemBoom chain across visibility changes.
        StartCoroutine("NemBoom");
    }
    void OnBecameInvisible()
    {
        isDie = true;
    }
    void Throw()
    {
        Vector3 BomPos = new Vector3(transform.position.x + 0.55f, transform.position.y + 0.5f, 0);
        Instantiate(Resources.Load("Boom2"), BomPos, Quaternion.identity);
    }
    IEnumerator NemBoom()
    {
        if (wait)
        {
            // Only the first pass waits 0 to 5.5 seconds; later throws follow gaps of 0 to 4.5
            // seconds, so two can come nearly back to back.
            yield return new WaitForSeconds(Random.Range(0, 5.5f));
            wait = false;
        }
        if (!isDie && !chay)
        {
            anim.Play("NemLuuDan");
            yield return new WaitForSeconds(Random.Range(0, 4.5f));
            StartCoroutine("NemBoom");
        }
    }
    void OnTriggerEnter2D(Collider2D coli)
    {
        if (coli.gameObject.tag == "Player")
        {
            StartCoroutine("ChoChem");
            // Touching the player halts the run and queues a slash; w resumes the run 1 second
            // after the player leaves.
            move1 = false;
        }
        else if (coli.gameObject.tag == "Dan")
        {
            isDie = true;
            Destroy(coli.gameObject);
            anim.Play("Chet1");
            if (PlayerPrefs.GetInt("sound") == 0)
            {
                hd.ControllEnemy(SoundEnemy.Die2);
            }

        }
        else if (coli.gameObject.tag == "DaoPlayer")
        {
            isDie = true;
            anim.Play("ChetDao");
            if (PlayerPrefs.GetInt("sound") == 0)
            {
                // A knife kill plays the player's DapChao sound, then the enemy death sound.
                hd.ControllPlayer(SoundPlayer.DapChao);
                hd.ControllEnemy(SoundEnemy.Die);
            }
        }
        else if (coli.gameObject.tag == "lux")
        {
            isDie = true;
            anim.Play("ChetBoom");
            if (PlayerPrefs.GetInt("sound") == 0)
            {
                hd.ControllEnemy(SoundEnemy.Die1);
            }
        }
    }

    void OnTriggerExit2D(Collider2D coli)
    {
        if (coli.gameObject.tag == "Player")
        {
            StartCoroutine("w");
        }
    }
    IEnumerator w()
    {
        yield return new WaitForSeconds(1);
        dichuyen = false;
        move1 = true;
    }
    IEnumerator ChoChem()
    {
        yield return new WaitForSeconds(0.5f);
        if (isDie == false)
        {
            anim.Play("ChemDao");
        }
    }
    IEnumerator NhapNhay()
    {
        // Alternates half and full alpha every 0.2 seconds for 0.8 seconds, then destroys the
        // soldier.
        GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
        yield return new WaitForSeconds(0.2f);
        GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        yield return new WaitForSeconds(0.2f);
        GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
        yield return new WaitForSeconds(0.2f);
        GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        yield return new WaitForSeconds(0.2f);
        GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
        Destroy(gameObject);
    }
}
