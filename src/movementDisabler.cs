/*
 * Finds the Player-tagged object at Start and offers methods that switch its playerMovement on or
 * off, set its speed, and show the heartbeat object and orbs. Entering this trigger freezes the
 * player and destroys this object.
 */
using UnityEngine;

public class movementDisabler : MonoBehaviour
{
    GameObject  player;
    public GameObject heartbeat;
    public GameObject redOrb;
    public GameObject pinkOrb;
    bool slowlyDying;

    // Start is called before the first frame update
    void Start()
    {
        // Looked up once; if no object has the Player tag, every method here throws on the null
        // reference.
        player = GameObject.FindGameObjectWithTag("Player");
        slowlyDying = false;
    }

    // Update is called once per frame
    void Update()
    {
        if(slowlyDying)
        {
        }
    }

    void EnableMovement()
    {
        player.GetComponent<playerMovement>().enabled = true;
    }
    void EnableMovementLegBreak()
    {
        player.GetComponent<playerMovement>().enabled = true;
        // Sets 0.8, higher than the 0.1 that legBreaker applies.
        player.GetComponent<playerMovement>().dryMoveSpeed = 0.8f;
    }
    void DisableMovement()
    {
        player.GetComponent<playerMovement>().enabled = false;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            player.GetComponent<playerMovement>().enabled = false;
            // Disabling the script does not stop the Rigidbody2D, so the leftover velocity is
            // cleared here.
            player.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, 0f);
            // Destroying this object makes the trigger one-shot; the player stays frozen until
            // some method enables playerMovement again.
            Destroy(this.gameObject);
        }
    }

    void Heartbeat()
    {
        heartbeat.SetActive(true);
        slowlyDying = true;
    }

    void disableHeartbeat()
    {
        heartbeat.SetActive(false);
        slowlyDying = false;
    }

void EnableOrbs()
    {
        redOrb.SetActive(true);
        pinkOrb.SetActive(true);
    }

}
