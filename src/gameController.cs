/*
 * Handles menu and in-level button actions: pausing, resuming, confirming the objective,
 * navigating scenes by name, opening store links and quitting. Start unmutes audio and freezes
 * time. Only ok() sets timeScale back to 1 and shows the on-screen controls, so a level stays
 * frozen until that call. Each level and menu loader turns on the loading screen before it loads.
 * Scene names such as "level01" must match scenes added to the build settings.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Invector;

public class gameController : MonoBehaviour
{
    public GameObject onscreen;
    public GameObject pausescreen;
    public GameObject startscreen;
    public GameObject loadingscreen;
    public GameObject GameObjective;
    public GameObject enemy;
    // Use this for initialization
    void Start()
    {
        AudioListener.pause = false;
        Time.timeScale = 0;
    }
    public void pausebutton()
    {
        // Pausing hides the enemy object and swaps the screens without touching timeScale, so
        // other scripts keep running while paused.
        enemy.SetActive(false);
        onscreen.SetActive(false);
        pausescreen.SetActive(true);

    }
    public void resumebutton()
    {
        enemy.SetActive(true);
        pausescreen.SetActive(false);
        onscreen.SetActive(true);

    }
    public void restartbutton()
    {
        // Reloading by build index resets every object in the current scene to its saved state.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
    public void mainmenu()
    {
        SceneManager.LoadScene("Start");
    }
    public void playgame()
    {
        startscreen.SetActive(false);
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("LevelSelect");
    }
    public void moregames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }
    public void rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.pirate.escape.mission");
    }

    public void exit()
    {
        // Application.Quit has no effect inside the Editor.
        Application.Quit();
    }
    public void back()
    {
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("Start");
    }

    public void levelSelect()
    {
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("LevelSelect");
    }
	public void ok()
	{
        onscreen.SetActive(true);
		GameObjective.SetActive(false);
		AudioListener.pause = false;
		// Undoes the freeze that Start applied when the scene loaded.
		Time.timeScale = 1;
	}
    //LEVEL
    public void level1()
    {
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("level01");
    }

    public void level2()
    {
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("level02");
    }

    public void level3()
    {
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("level03");
    }

    public void level4()
    {
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("level04");
    }

    public void level5()
    {
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("level05");
    }
    public void level6()
    {
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("level06");
    }
    public void level7()
    {
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("level07");
    }
    public void level8()
    {
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("level08");
    }
    public void level9()
    {
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("level09");
    }
    public void level10()
    {
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("level10");
    }
}
