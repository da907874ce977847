/*
 * Holds button handlers that switch scenes by name, play a click sound, or quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Transisi : MonoBehaviour
{
    public string NextLevel;
    
    

    // Update is called once per frame
    void Update()
    {
       
    }
    public void Tutorial()
    {
        SceneManager.LoadScene("TUTORIALSCENE");
    }
    public void NextLevelKe()
    {
        // Loads the scene named in the Inspector field NextLevel, which must be in the build
        // settings.
        SceneManager.LoadScene(NextLevel);
    }
    public void StartKeMenu()
    {
        SceneManager.LoadScene("Main Menu");
        // Time scale persists across scene loads, and victory or pause screens set it to 0, so it
        // is reset here.
        Time.timeScale = 1f;
    }
    public void Level1()
    {
        Time.timeScale = 1f;
        SceneManager.LoadScene("Arena 1");
    }
    public void Level2()
    {
        Time.timeScale = 1f;
        SceneManager.LoadScene("SArena2");
    }
    public void Level3()
    {
        Time.timeScale = 1f;
        SceneManager.LoadScene("Arena 3");
    }
    public void MenuKeSelectLevel()
    {
        SceneManager.LoadScene("LevelSelect");
        Time.timeScale = 1f;
    }
    public void SuaraTombol()
    {
        SoundManager.Instance.MencetTombol();
    }
    public void ExitGame()
    {
        // Has no effect in the Editor and only works in a built player.
        Application.Quit();
    }
    
    
    
    

}
