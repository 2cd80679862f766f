/*
 * Escape toggles a pause overlay by freezing Time.timeScale and recording the state in a static
 * flag that any script can read. The LevelN methods load build indices 2 to 11 and clear the
 * paused state so the new scene does not start frozen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseMenu : MonoBehaviour
{
    /// <summary>
    /// Static, so it is shared by every instance and keeps its value across scene loads unless code
    /// resets it.
    /// </summary>
    public static bool GameIsPaused = false;

    public GameObject pauseMenuUI;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Update still runs while timeScale is 0, so Escape can always resume; GetKeyDown fires
        // once per press.
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            if (GameIsPaused)
            {
                Resume();
            }
            else
            {
                Pause();
            }
        }
    }
    void Resume()
    {
        pauseMenuUI.SetActive(false);
        Time.timeScale = 1f;
        GameIsPaused = false;
    }
    void Pause()
    {
        pauseMenuUI.SetActive(true);
        // A timeScale of 0 stops physics and all deltaTime-scaled motion until Resume or a Level
        // method sets it back to 1.
        Time.timeScale = 0f;
        GameIsPaused = true;
    }

    public void Level1()
    {
        // LevelN loads build index N+1, so Level1 loads 2 and Level10 loads 11; the reset lines
        // still run because the load finishes on the next frame.
        SceneManager.LoadScene(2);
        Time.timeScale = 1f;
        GameIsPaused = false;
    }
    
    public void Level2()
    {
        SceneManager.LoadScene(3);
        Time.timeScale = 1f;
        GameIsPaused = false;
    }
    public void Level3()
    {
        SceneManager.LoadScene(4);
        Time.timeScale = 1f;
        GameIsPaused = false;
    }
    public void Level4()
    {
        SceneManager.LoadScene(5);
        Time.timeScale = 1f;
        GameIsPaused = false;
    }
    public void Level5()
    {
        SceneManager.LoadScene(6);
        Time.timeScale = 1f;
        GameIsPaused = false;
    }
    public void Level6()
    {
        SceneManager.LoadScene(7);
        Time.timeScale = 1f;
        GameIsPaused = false;
    }
    public void Level7()
    {
        SceneManager.LoadScene(8);
        Time.timeScale = 1f;
        GameIsPaused = false;
    }
    public void Level8()
    {
        SceneManager.LoadScene(9);
        Time.timeScale = 1f;
        GameIsPaused = false;
    }
    public void Level9()
    {
        SceneManager.LoadScene(10);
        Time.timeScale = 1f;
        GameIsPaused = false;
    }
    public void Level10()
    {
        SceneManager.LoadScene(11);
        Time.timeScale = 1f;
        GameIsPaused = false;
    }
    
}
