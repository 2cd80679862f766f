/*
 * Sets animator bools for a floor break and two sparks, and plays a random beep whose pitch rises
 * with each call.
 */
using UnityEngine;

public class chamberFull : MonoBehaviour
{
    public Animator floorBreakAnim;
    public Animator spark1Anim;
    public Animator spark2Anim;

    public AudioClip[] audioClips;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void ChamberFull()
    {
        floorBreakAnim.SetBool("Break", true);
    }

    void startSparking()
    {
        spark1Anim.SetBool("Spark", true);
        spark2Anim.SetBool("Spark", true);
    }

    void Beep(int clipNumber)
    {
        AudioSource myAudioSource = GetComponent<AudioSource>();
        // Pitch is never reset here, so the third beep plays 0.9 above the starting pitch.
        myAudioSource.pitch += 0.3f;
        // The int overload excludes the upper bound, so clipNumber 3 picks index 0, 1 or 2.
        myAudioSource.clip = audioClips[Random.Range(0, clipNumber)];
        myAudioSource.Play();
    }
}
