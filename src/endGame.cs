using UnityEngine;
using UnityEngine.SceneManagement;

public class endGame : MonoBehaviour
{
    public GameObject endMusic;
    public GameObject biteSound;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void MusicOff()
    {
            endMusic.SetActive(false);
            biteSound.SetActive(true);
    }

    void EndGame()
    {
        // Loads the next scene in build order, so this scene must not be the last.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
}
