/*
 * Touching a LegBreak object shows a red flash, shakes the camera, marks the player hurt, sends
 * LastMoveX 1 to the animator and cuts dryMoveSpeed to 0.1.
 */
using UnityEngine;
using Com.LuisPedroFonseca.ProCamera2D;


public class legBreaker : MonoBehaviour
{
    public GameObject redFlash;
    public GameObject player;
    public Animator playerAnim;
    private Vector2 lastMove;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerStay2D(Collider2D other)
    {
        if(other.tag == "LegBreak")
        {
        redFlash.SetActive(true);
        player.GetComponent<playerMovement>().enabled = true;
        playerAnim.SetBool("Hurt", true);
        ProCamera2DShake.Instance.Shake("PlayerHit");
        lastMove = new Vector2(1f, 0f);
        playerAnim.SetFloat("LastMoveX", lastMove.x);
        player.GetComponent<playerMovement>().dryMoveSpeed = 0.1f;
        // Removing the LegBreak object ends the stay callbacks for it, so these effects run once
        // per object.
        Destroy(other.gameObject);
        }
    }
}
