using UnityEngine;

//Script for water based objects that can only fall or only rise (but not both)
public class fallingWater : MonoBehaviour {

    //bool triggers for playing the rise or fall animation
    public bool rise;
    public bool latestRise;
    public bool fall;
    public bool hasRisen;
    public bool fallen;

    //float for what height it goes to
    public float riseHeight;

    //reset water col
    public static bool reset;
    public int initialState;

    public bool affected;

    //For highlighting the water
    public Color highlightColor;

    //Animator used for animating the water
    Animator anim;

    //Array of colliders used to disable all but current object's collider to save performance
    Collider2D[] waterColliders;

    //Bool to see if riseTouched has been triggered
    public bool riseTouched;

    // Start is called before the first frame update
    void Start() {
        anim = gameObject.GetComponent<Animator>();
        waterColliders = GetComponentsInChildren<Collider2D>();
        anim.SetBool("Rise", false);
    }

    // Update is called once per frame
    void Update() {
        //If the rise animation has not been triggered yet
        if (rise == true && hasRisen == false) {
            //Trigger animation
            anim.SetBool("Rise", true);
            // Clearing the request and setting hasRisen makes the rise fire once until a fall
            // resets hasRisen.
            rise = false;
            hasRisen = true;
            fallen = false;
            foreach (Collider2D c in waterColliders) {
                // GetComponentsInChildren also returns this object's own collider. Only the child
                // colliders are toggled.
                if (c.gameObject.GetInstanceID() != gameObject.GetInstanceID()) {
                    c.enabled = false;
                }
            }
        }

        //If fall is triggered and has not fired
        if (fall == true && fallen == false) {
            //Trigger fall animation
            anim.SetBool("Rise", false);
            // Fall is the mirror of rise: hasRisen is cleared so a later rise can fire again, and
            // the child colliders come back on.
            fallen = true;
            fall = false;
            hasRisen = false;

            foreach (Collider2D c in waterColliders) {
                if (c.gameObject.GetInstanceID() != gameObject.GetInstanceID()) {
                    c.enabled = true;
                }
            }
        }
    }

    /// <summary>
    /// Turns off the child colliders alone. Nothing shown here calls it.
    /// </summary>
    void Disable() {
        foreach (Collider2D c in waterColliders) {
            if (c.gameObject.GetInstanceID() != gameObject.GetInstanceID()) {
                c.enabled = false;
            }
        }

    }
}
