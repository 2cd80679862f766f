using UnityEngine;
using UnityEngine.SceneManagement;

public class playMusic : MonoBehaviour
{
    public GameObject endMusic;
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
            // Reapplied every physics step inside; activating an already active object changes
            // nothing.
            endMusic.SetActive(true);
        }
    }
}
