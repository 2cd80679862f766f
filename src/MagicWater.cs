/*
 * Toggles a water object between two animator states when a mouse button is pressed while the
 * object tagged HitDetector overlaps its collider, and remembers which button made the change.
 * Each switch raises or lowers mouse0Count or mouse1Count on the riser component of that
 * HitDetector object. The cursor script uses these counts to know how many pools each button is
 * holding. A press made away from the pool reverts it only if that same button changed it. A lock
 * for each button is cleared when its axis reads 0, so a press acts once however long it is held.
 */
using UnityEngine;

//Script used for the water objects with multiple functions attatched ot a key press
public class MagicWater : MonoBehaviour {

    public bool startedUp;   
    public bool startedDown;    
    public bool inOriginalState;
    public bool inAlternateState;
    public bool inCollider;
    public bool affectedByMouse0;
    public bool affectedByMouse1;

    bool m0_isAxisInUse = false;
    bool m1_isAxisInUse = false;

    Collider2D waterCollider;
    public GameObject hitDetector;

    Animator anim;

    public Color highlightColor;
    public Color highlightColor2;
    public Color normalColor;

    // Start is called before the first frame update
    void Start() {
        //set the water to the original state
        anim = gameObject.GetComponent<Animator>();
        // Only the animator is put in its original state here. inOriginalState keeps its Inspector
        // value, and if both it and inAlternateState are false, presses over the pool do nothing.
        anim.SetBool("oriState", true);
        waterCollider = GetComponentInChildren<Collider2D>();

        // Every count change below goes through the riser component on this tagged object, which
        // is fetched again at each change.
        hitDetector = GameObject.FindGameObjectWithTag("HitDetector");
    }

    // Update is called once per frame
    void Update() {

        // The highlight is reapplied every frame while the pool is in the alternate state, and
        // oriState puts normalColor back. If both flags were set, the later call would win with
        // highlightColor2.
        if (inAlternateState) {
            if (affectedByMouse0) {
                changeColour();
            }
            if (affectedByMouse1) {
                changeColour2();
            }
            

        } 
        
           

        //if input is released, remove the input lock
        if (Input.GetAxisRaw("Mouse0") == 0) {
            m0_isAxisInUse = false;
        }
        if (Input.GetAxisRaw("Mouse1") == 0) {
            m1_isAxisInUse = false;
        }

        // The locks are cleared before the press checks, so a held button stays locked from its
        // first frame until its axis returns to 0.
        if (inCollider) {
            if ((Input.GetAxisRaw("Mouse0") != 0) && m0_isAxisInUse == false) {
                // Switching from the original state marks the pool as changed by Mouse0 and raises
                // mouse0Count by one.
                if (inOriginalState) {
                    altState();
                    affectedByMouse0 = true;
                    hitDetector.GetComponent<riser>().mouse0Count +=1 ;


                } else if (inAlternateState) {
                    // Reverting by either button clears both flags and decrements the count of the
                    // button that changed the pool.
                    if (affectedByMouse0) {
                        hitDetector.GetComponent<riser>().mouse0Count -= 1;
                    }
                    if (affectedByMouse1) {
                        hitDetector.GetComponent<riser>().mouse1Count -= 1;
                    }
                    oriState();
                    affectedByMouse0 = false;
                    affectedByMouse1 = false;

                }
                m0_isAxisInUse = true;
            }

            // If both buttons go down in the same frame over an original pool, the Mouse0 block
            // switches it first and this block then reverts it. mouse0Count goes up and back down
            // by one, and both flags end false.
            if ((Input.GetAxisRaw("Mouse1") != 0) && m1_isAxisInUse == false) {

                if (inOriginalState) {
                    affectedByMouse1 = true;
                    altState();

                    hitDetector.GetComponent<riser>().mouse1Count += 1;

                } else if (inAlternateState) {
                    if (affectedByMouse1) {
                        hitDetector.GetComponent<riser>().mouse1Count -= 1;
                    }
                    if (affectedByMouse0) {
                        hitDetector.GetComponent<riser>().mouse0Count -= 1;
                    }
                    oriState();
                    affectedByMouse1 = false;
                    affectedByMouse0 = false;

                }
                m1_isAxisInUse = true;
            }


            if (Input.GetMouseButtonDown(2) && inOriginalState == false) {

            }
        }

        // Away from the pool, a press reverts it only when that same button changed it, and a
        // press of the other button leaves it in the alternate state. The lock is still set, so
        // the held press does not act once the cursor enters.
        if (inCollider == false) {
            if ((Input.GetAxisRaw("Mouse0") != 0) && m0_isAxisInUse == false) {
                if (affectedByMouse0) {
                    oriState();
                    affectedByMouse0 = false;
                    hitDetector.GetComponent<riser>().mouse0Count -= 1;
 
                }
                m0_isAxisInUse = true;
            }

            if ((Input.GetAxisRaw("Mouse1") != 0) && m1_isAxisInUse == false) {
                if (affectedByMouse1) {
                    oriState();
                    affectedByMouse1 = false;
                    hitDetector.GetComponent<riser>().mouse1Count -= 1;

                }
                m1_isAxisInUse = true;
            }

            if (Input.GetKeyDown(KeyCode.Space)) {

            }
        }
    }

    //The original state of the water
    void oriState() {
        anim.SetBool("oriState", true);

        gameObject.GetComponent<SpriteRenderer>().color = normalColor;

        // GetComponentInChildren can return this object's own collider. The flags are cleared here
        // only when startedDown is set and the collider found sits on a different object.
        if (startedDown && waterCollider.gameObject.GetInstanceID() != gameObject.GetInstanceID()) {
            affectedByMouse0 = false;
            affectedByMouse1 = false;
        }
        if (startedUp && waterCollider.gameObject.GetInstanceID() != gameObject.GetInstanceID()) {
        }
        // Update reads these two flags. After oriState or altState they are always opposite to
        // each other.
        inOriginalState = true;
        inAlternateState = false;

    }
    //Triggers the water into the alternate state
    void altState() {

        anim.SetBool("oriState", false);

        if (startedDown && waterCollider.gameObject.GetInstanceID() != gameObject.GetInstanceID()) {

        }
        if (startedUp && waterCollider.gameObject.GetInstanceID() != gameObject.GetInstanceID()) {
        }

        
        inAlternateState = true;
        inOriginalState = false;
    }

    void changeColour() {
        gameObject.GetComponent<SpriteRenderer>().color = highlightColor;
    }
    void changeColour2() {
        gameObject.GetComponent<SpriteRenderer>().color = highlightColor2;
    }

    //Once the mouse's trigger has entered the water's collider
    void OnTriggerStay2D(Collider2D other) {
        // Stay fires on every physics step during the overlap, so inCollider is set again each
        // step until OnTriggerExit2D clears it.
        if (other.gameObject.CompareTag("HitDetector")) {

            inCollider = true;

        }
    }

    //Once the mouse's trigger has exited the water's collider
    void OnTriggerExit2D(Collider2D other) {
        if (other.gameObject.CompareTag("HitDetector")) {
            inCollider = false;
        }
    }
}
