using UnityEngine;

public class gravReset : MonoBehaviour
{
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
            // Reapplied every physics step the player stays inside, holding gravity at 0.3.
            other.GetComponent<Rigidbody2D>().gravityScale = 0.3f;
        }
    }
}
