/*
 * Each of the four methods loads a different clip into this object's AudioSource and plays it, so
 * the caller chooses the intensity by choosing which method to call. If no AudioSource is
 * attached, every method throws.
 */
using UnityEngine;

public class pressureFloorBreakAudio : MonoBehaviour
{
    public AudioClip audioClipLow;
    public AudioClip audioClipMed;
    public AudioClip audioClipHigh;
    public AudioClip audioClipHighest;
     
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void playAudioLow()
    {
        AudioSource myAudioSource = GetComponent<AudioSource>();
        // Calling Play on the same source stops whatever clip was playing before, so a new call
        // always cuts off the previous sound.
        myAudioSource.clip = audioClipLow;
        myAudioSource.Play();
    }

    void playAudioMed()
    {
        AudioSource myAudioSource = GetComponent<AudioSource>();
        myAudioSource.clip = audioClipMed;
        myAudioSource.Play();
    }

    void playAudioHigh()
    {
        AudioSource myAudioSource = GetComponent<AudioSource>();
        myAudioSource.clip = audioClipHigh;
        myAudioSource.Play();
    }

    void playAudioHighest()
    {
        AudioSource myAudioSource = GetComponent<AudioSource>();
        myAudioSource.clip = audioClipHighest;
        myAudioSource.Play();
    }
}
