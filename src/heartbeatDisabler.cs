using UnityEngine;

public class heartbeatDisabler : MonoBehaviour
{
    public AudioSource heartbeat;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void enableHeartbeat()
    {
         // Volume 1 is full loudness, and nothing here lowers it again.
         heartbeat.volume = 1;
    }
}
