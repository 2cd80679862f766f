/*
 * Lets the player take an item once two objects carrying this script have each been entered by the
 * Player. After that, pressing E makes each instance not yet taken play its take animation and
 * sound and switch on the player, knob, meter and water animations.
 */
using UnityEngine;

public class subEquipRemover : MonoBehaviour {

    Animator anim;
    public Animator playerAnim;
    public Animator knobAnim;
    public AudioSource knobSound;
    public Animator meterAnim;
    public Animator waterAnim;

    public AudioClip[] audioClips;
    bool pickedUp;
    bool firstTimeEntering;
    /// <summary>
    /// Static and therefore shared by every instance, and each Start resets it. Each instance adds
    /// 1 on its first Player entry, and the E check needs it to equal exactly 2.
    /// </summary>
    static int rdyToRemove;

    // Start is called before the first frame update
    void Start() {
        rdyToRemove = 0;
        firstTimeEntering = true;
        anim = GetComponent<Animator>();
        pickedUp = false;
    }

    // Update is called once per frame
    void Update() {

        if(Input.GetKeyDown(KeyCode.E) && rdyToRemove == 2 && pickedUp == false) {
            anim.SetBool("Taken", true);
            playAudio(1);
            playerAnim.SetBool("addFlippers", true);
            knobAnim.SetBool("Triggered", true);
            knobSound.mute = false;
            meterAnim.SetBool("On", true);
            waterAnim.SetBool("Rise", true);
            pickedUp = true;
        }
    }
    private void OnTriggerEnter2D(Collider2D other) {
        if(other.tag == "Player") {
            anim.SetBool("Triggered", true);
            if (firstTimeEntering == true) {
                rdyToRemove++;
                firstTimeEntering = false;
            }
        }
    }
    void playAudio(int clipNumber) {
        AudioSource audio = GetComponent<AudioSource>();
        audio.pitch = Random.Range(0.9f, 1.1f);
        // The int overload of Random.Range excludes its upper bound, so playAudio(1) always picks
        // clip 0.
        audio.clip = audioClips[UnityEngine.Random.Range(0, clipNumber)];
        audio.Play();
    }
}
