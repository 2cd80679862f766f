using UnityEngine;

public class collapseHeal : MonoBehaviour
{
    public Animator player;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
        // Collapse replaces the hurt state, so Hurt is cleared when the player enters.
        player.SetBool("Collapse", true);
        player.SetBool("Hurt", false);
        }
    }
}
