/*
 * Moves this object to the mouse each frame and uses its trigger to track the risingWater and
 * fallingWater hitboxes under the cursor. A Mouse0 press over riser hitboxes tells the previously
 * selected risers to fall, then selects and raises those under the cursor and sends the yellow orb
 * to the click point. A Mouse0 press elsewhere drops the selection and brings the orb back. Mouse1
 * does the same with the green orb. When mouse0Count or mouse1Count falls to zero while its orb is
 * out, FixedUpdate lerps that orb back to its holder.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class riser : MonoBehaviour {

    public Color highlightColor;
    public Color highlightColor2;
    public Color normalColor;

    
    bool inRiser;
    bool inFaller;

    public GameObject currentOther;
    
    GameObject orbYellow;
    GameObject orbYellowHolder;
    GameObject orbGreen;
    GameObject orbGreenHolder;
    Vector3 startPosYellow;
    Vector3 startPosGreen;
    Vector3 endPosYellow;
    Vector3 endPosGreen;

    public float travelTime;

    bool isLerping;
    bool isLerpingGreen;

    /// <summary>
    /// Both orbs share this time, so starting one return restarts the timing of the other if it is
    /// still moving back.
    /// </summary>
    float timeStartedLerping;

    /// <summary>
    /// True while an orb is out at a click point. It blocks the return in FixedUpdate until the
    /// count reaches zero or a press lands outside a riser.
    /// </summary>
    bool dontGoBack;
    bool dontGoBackGreen;

    /// <summary>
    /// Update keeps these counts at zero or above; other scripts change them, MagicWater among
    /// them.
    /// </summary>
    public int mouse0Count;
    public int mouse1Count;

    bool m0_isAxisInUse = false;
    bool m1_isAxisInUse = false;

    public Animator cursorRiserAnim;
    public Animator cursorFallerAnim;
    public List<risingWater> risers = new List<risingWater>();
    public List<risingWater> risersCurrentlySelected = new List<risingWater>();

    public List<fallingWater> fallers = new List<fallingWater>();
    public List<fallingWater> fallersCurrentlySelected = new List<fallingWater>();

    // Start is called before the first frame update
    void Start() {
        inRiser = false;
        orbYellow = GameObject.Find("Yellow");
        orbYellowHolder = GameObject.Find("Orb Yellow");
        orbGreen = GameObject.Find("Green");
        orbGreenHolder = GameObject.Find("Orb Green");
        startPosYellow = orbYellowHolder.transform.position;
        startPosGreen = orbGreenHolder.transform.position;
    }

    void StartLerping() {
        isLerping = true;
        timeStartedLerping = Time.time;
        startPosYellow = orbYellowHolder.transform.position;
    }

    void StartLerpingGreen() {
        isLerpingGreen = true;
        timeStartedLerping = Time.time;
        startPosGreen = orbGreenHolder.transform.position;
    }

    // Update is called once per frame
    void Update() {

        // Refreshed every frame so that a return lerp aims at where the holder is now, not where
        // it was when the return began.
        startPosYellow = orbYellowHolder.transform.position;
        startPosGreen = orbGreenHolder.transform.position;
        // The cursor point is projected 10 units in front of the camera, which keeps this object's
        // trigger under the mouse.
        transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));

        // The counts are clamped at 0.
        if (mouse0Count < 0) {
            mouse0Count = 0;
        }
        if (mouse1Count < 0) {
            mouse1Count = 0;
        }

        // An orb that is out goes home once its count reaches zero. For example, mouse0Count drops
        // from 1 to 0 after MagicWater reverts its pool, and the yellow orb starts back on this
        // frame.
        if (mouse0Count <= 0 && dontGoBack) {
            mouse0Count = 0;
            dontGoBack = false;
            StartLerping();
        }

        if (mouse1Count <= 0 && dontGoBackGreen) {
            mouse1Count = 0;
            dontGoBackGreen = false;
            StartLerpingGreen();
        }

        // The press acts only while the lock is open. The release check below reopens it on a
        // later frame when the axis reads 0.
        if (Input.GetAxisRaw("Mouse0") > 0 && inRiser == true && m0_isAxisInUse == false) {
            foreach (risingWater w in risersCurrentlySelected) {
                cursorRiserAnim.SetBool("Active", false);
                w.fall = true;
            }
            risersCurrentlySelected.Clear();

            // Every riser under the cursor is raised and selected, so the Contains test always
            // passes. With two risers under the cursor, two MoveToPosition coroutines start toward
            // the same point.
            foreach (risingWater r in risers) {
                r.rise = true;
                if (r.rise) {
                    risersCurrentlySelected.Add(r);
                }

                if (risersCurrentlySelected.Contains(r)) {
                    orbYellow.transform.parent = null;
                    endPosYellow = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 1));
                    // MagicWater raises mouse0Count in its own Update. Whether a pool switched by
                    // this same press is counted here therefore depends on which Update runs
                    // first.
                    if (mouse0Count > 0) {
                        StartCoroutine(MoveToPosition(orbYellow.transform, endPosYellow, travelTime));
                    }
                    dontGoBack = true;
                    cursorRiserAnim.SetBool("Active", true);

                }
            }

            m0_isAxisInUse = true;

        }


        if (Input.GetAxisRaw("Mouse0") == 0) {
            m0_isAxisInUse = false;
            
        }

        if (Input.GetAxisRaw("Mouse1") == 0) {
            m1_isAxisInUse = false;
        }


        // A press away from any riser ends the selection: each selected riser is told to fall, and
        // the orb is reparented and lerped home. With nothing selected, it only clears dontGoBack.
        if ((Input.GetAxisRaw("Mouse0") != 0) && inRiser == false && m0_isAxisInUse == false) {
            dontGoBack = false;
            foreach (risingWater w in risersCurrentlySelected) {
                orbYellow.transform.parent = orbYellowHolder.transform;
                StartLerping();
                cursorRiserAnim.SetBool("Active", false);
                w.fall = true;                
            }
            risersCurrentlySelected.Clear();
            m0_isAxisInUse = true;
            
        }

        // Mirrors the Mouse0 branch with the green orb and mouse1Count, but here every riser is
        // added without testing its rise flag.
        if (Input.GetAxisRaw("Mouse1") > 0 && inRiser == true && m1_isAxisInUse == false) {
            foreach (risingWater w in risersCurrentlySelected) {
                cursorRiserAnim.SetBool("Active", false);
                w.fall = true;
            }
            risersCurrentlySelected.Clear();
            

            foreach (risingWater r in risers) {
                r.rise = true;
                risersCurrentlySelected.Add(r);

                if (risersCurrentlySelected.Contains(r)) {
                    orbGreen.transform.parent = null;
                    endPosGreen = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 1));
                    if (mouse1Count > 0) {
                        StartCoroutine(MoveToPosition(orbGreen.transform, endPosGreen, travelTime));
                    }
                    dontGoBackGreen = true;
                    cursorRiserAnim.SetBool("Active", true);

                }
            }

            m1_isAxisInUse = true;
            
        }

        if ((Input.GetAxisRaw("Mouse1") != 0) && inRiser == false && m1_isAxisInUse == false) {
            
            dontGoBackGreen = false;
            foreach (risingWater w in risersCurrentlySelected) {
                orbGreen.transform.parent = orbGreenHolder.transform;
                StartLerpingGreen();
                cursorRiserAnim.SetBool("Active", false);
                w.fall = true;

            }
            risersCurrentlySelected.Clear();
            m1_isAxisInUse = true;
            

        }


    }

    private void FixedUpdate() {

        if (isLerping && dontGoBack == false) {
            float timeSinceStarted = Time.time - timeStartedLerping;
            // For example, a travelTime of 2 with 1 second elapsed gives 0.5, halfway from the
            // click point back to the holder. Vector3.Lerp clamps values past 1, so the last step
            // lands on the holder.
            float percentageComplete = timeSinceStarted / travelTime;

            orbYellow.transform.position = Vector3.Lerp(endPosYellow, startPosYellow, percentageComplete);

            if (percentageComplete >= 1.0f) {
                isLerping = false;
                // Once reparented, the orb moves with its holder again.
                orbYellow.transform.parent = orbYellowHolder.transform;
                
            }
        }

        if (isLerpingGreen && dontGoBackGreen == false) {
            float timeSinceStarted = Time.time - timeStartedLerping;
            float percentageComplete = timeSinceStarted / travelTime;

            orbGreen.transform.position = Vector3.Lerp(endPosGreen, startPosGreen, percentageComplete);

            if (percentageComplete >= 1.0f) {
                isLerpingGreen = false;
                orbGreen.transform.parent = orbGreenHolder.transform;
            }           

        }



    }

    private void OnTriggerStay2D(Collider2D other) {

        // Stay runs every physics step, so the Contains test keeps each riser in the list only
        // once, and the highlight is reapplied each step.
        if (other.gameObject.CompareTag("RiserHitbox")) {
            risingWater thisRiser = other.gameObject.GetComponent<risingWater>();
            if (!risers.Contains(thisRiser)) {
                risers.Add(thisRiser);
            }
            
            other.gameObject.GetComponent<SpriteRenderer>().color = highlightColor;
            inRiser = true;

        }

        if(other.gameObject.CompareTag("FallerHitbox")) {
            fallingWater thisFaller = other.gameObject.GetComponent<fallingWater>();
            if (!fallers.Contains(thisFaller)) {
                fallers.Add(thisFaller);
            }
            
            other.gameObject.GetComponent<SpriteRenderer>().color = highlightColor2;
            inFaller = true;

        }
    }

    /// <summary>
    /// Leaving any riser hitbox clears inRiser, even if another riser is still in the list.
    /// </summary>
    private void OnTriggerExit2D(Collider2D other) {
        if (other.gameObject.CompareTag("RiserHitbox")) {
            risingWater thisRiser = other.gameObject.GetComponent<risingWater>();
            risers.Remove(thisRiser);

            other.gameObject.GetComponent<SpriteRenderer>().color = normalColor;
            inRiser = false;
        }
        if (other.gameObject.CompareTag("FallerHitbox")) {
            fallingWater thisFaller = other.gameObject.GetComponent<fallingWater>();
            fallers.Remove(thisFaller);

            other.gameObject.GetComponent<SpriteRenderer>().color = normalColor;
            inFaller = false;
        }
    }

    /// <summary>
    /// t grows by deltaTime / timeToMove each frame. For example, a timeToMove of 0.5 at 60 frames
    /// a second adds about 0.033, so the move takes about 30 frames. Lerp clamps t, so the last
    /// frame lands on position even when t passes 1.
    /// </summary>
    public IEnumerator MoveToPosition(Transform transform, Vector3 position, float timeToMove) {
        var currentPos = transform.position;
        var t = 0f;
        float rate = 1.0f / timeToMove;

        while (t < 1) {
            t += Time.deltaTime * rate;

            startPosYellow = orbYellowHolder.transform.position;
            startPosGreen = orbGreenHolder.transform.position;

            transform.position = Vector3.Lerp(currentPos, position, t);
            yield return null;
        }
    }
}
