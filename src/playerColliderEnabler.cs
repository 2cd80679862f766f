using UnityEngine;

public class playerColliderEnabler : MonoBehaviour
{
    public GameObject player;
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
        if(other.tag == "Player")
        {
           // Acts on the assigned player's collider and is reapplied every physics step inside.
           player.GetComponent<Collider2D>().enabled = true;
        }
    }
}
