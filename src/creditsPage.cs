using UnityEngine;
using UnityEngine.SceneManagement;
public class creditsPage : MonoBehaviour
{
    public void CreditsPage()
    {
        // Build index 13 must be the credits scene, and 0 the menu.
        SceneManager.LoadScene(13);
    }
    public void Back()
    {
        SceneManager.LoadScene(0);
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
