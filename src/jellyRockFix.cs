using UnityEngine;

public class jellyRockFix : MonoBehaviour
{
    public GameObject hiddenWater;
    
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
        // Only objects tagged Interactive reveal the water; the player alone does not.
        if(other.gameObject.tag == "Interactive")
        {
            hiddenWater.SetActive(true);
        }
    }
}
