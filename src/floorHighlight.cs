using UnityEngine;

//Script used for indicate raising and lowering zones
public class floorHighlight : MonoBehaviour {

    //Color used for highlighting sprite
    public Color highlightColor;

    // Start is called before the first frame update
    void Start() {
    }

    // Update is called once per frame
    void Update() {
    }

    //When mouse collider enters, highlight the zone
    void OnTriggerEnter2D(Collider2D other) {
        // Only the cursor's hit detector changes the tint. Other colliders entering the zone are
        // ignored.
        if (other.gameObject.CompareTag("HitDetector")) {
            gameObject.GetComponent<SpriteRenderer>().color = highlightColor;
        }
    }

    //When mouse collider exits, remove highlight
    void OnTriggerExit2D(Collider2D other) {
        if(other.gameObject.CompareTag("HitDetector")) {
            // Exit restores plain white rather than a stored colour, so any tint the sprite had
            // before is lost.
            gameObject.GetComponent<SpriteRenderer>().color = UnityEngine.Color.white;
        }
    }
}
