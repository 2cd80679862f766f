using UnityEngine;
using UnityEngine.SceneManagement;

public class gameStarter : MonoBehaviour
{
    public GameObject fadeToBlack;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.E))
        {
            // The load takes effect next frame, so the fade activation below still runs.
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
            fadeToBlack.SetActive(true);
        }
    }
}
