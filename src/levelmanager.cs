/*
 * Keeps level-unlock progress in PlayerPrefs and unlocks the level-select buttons from it. Start
 * loads each flag from the keys "level1" to "level10", falling back to the field's current value,
 * so inspector values act as defaults on a fresh install. Update polls the flags every frame: a
 * flag of 1 for level N makes the button for level N+1 interactable. Each levelbuttonN writes 1 to
 * its flag and to PlayerPrefs, and the next Update unlocks the following button.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelmanager : MonoBehaviour {

    public Button level2;
    public Button level3;
    public Button level4;
    public Button level5;
    public Button level6;
    public Button level7;
    public Button level8;
    public Button level9;
    public Button level10;

    /// <summary>
    /// A value of 1 means done. Any other value leaves the next button in whatever state it already
    /// has.
    /// </summary>
    public int levelmanage1;
    public int levelmanage2;
    public int levelmanage3;
    public int levelmanage4;
    public int levelmanage5;
    public int levelmanage6;
    public int levelmanage7;
    public int levelmanage8;
    public int levelmanage9;
    public int levelmanage10;

    // Use this for initialization
    void Start() {
        levelmanage1 = PlayerPrefs.GetInt("level1", levelmanage1);
        levelmanage2 = PlayerPrefs.GetInt("level2", levelmanage2);
        levelmanage3 = PlayerPrefs.GetInt("level3", levelmanage3);
        levelmanage4 = PlayerPrefs.GetInt("level4", levelmanage4);
        levelmanage5 = PlayerPrefs.GetInt("level5", levelmanage5);
        levelmanage6 = PlayerPrefs.GetInt("level6", levelmanage6);
        levelmanage7 = PlayerPrefs.GetInt("level7", levelmanage7);
        levelmanage8 = PlayerPrefs.GetInt("level8", levelmanage8);
        levelmanage9 = PlayerPrefs.GetInt("level9", levelmanage9);
        levelmanage10 = PlayerPrefs.GetInt("level10", levelmanage10);
    }

    // Update is called once per frame
    void Update() {
        // This only ever enables buttons: each starts locked or unlocked as set in the scene and
        // is never turned back off here. Example: levelmanage3 == 1 unlocks the level 4 button.
        if (levelmanage1 == 1)
        {
            level2.interactable = true;
        }
        if (levelmanage2 == 1)
        {
            level3.interactable = true;
        }
        if (levelmanage3 == 1)
        {
            level4.interactable = true;
        }
        if (levelmanage4 == 1)
        {
            level5.interactable = true;
        }
        if (levelmanage5 == 1)
        {
            level6.interactable = true;
        }
        if (levelmanage6 == 1)
        {
            level7.interactable = true;
        }
        if (levelmanage7 == 1)
        {
            level8.interactable = true;
        }
        if (levelmanage8 == 1)
        {
            level9.interactable = true;
        }
        if (levelmanage9 == 1)
        {
            level10.interactable = true;
        }
    }
    public void levelbutton1()
    {
        levelmanage1 = 1;
        // PlayerPrefs keeps the value across runs once it is saved, which Unity does on a normal
        // quit.
        PlayerPrefs.SetInt("level1", levelmanage1);
    }
    public void levelbutton2()
    {
        levelmanage2 = 1;
        PlayerPrefs.SetInt("level2", levelmanage2);
    }
    public void levelbutton3()
    {
        levelmanage3 = 1;
        PlayerPrefs.SetInt("level3", levelmanage3);
    }
    public void levelbutton4()
    {
        levelmanage4 = 1;
        PlayerPrefs.SetInt("level4", levelmanage4);
    }
    public void levelbutton5()
    {
        levelmanage5 = 1;
        PlayerPrefs.SetInt("level5", levelmanage5);
    }
    public void levelbutton6()
    {
        levelmanage6 = 1;
        PlayerPrefs.SetInt("level6", levelmanage6);
    }
    public void levelbutton7()
    {
        levelmanage7 = 1;
        PlayerPrefs.SetInt("level7", levelmanage7);
    }
    public void levelbutton8()
    {
        levelmanage8 = 1;
        PlayerPrefs.SetInt("level8", levelmanage8);
    }
    public void levelbutton9()
    {
        levelmanage9 = 1;
        PlayerPrefs.SetInt("level9", levelmanage9);
    }
    public void left()
    {

    }
    public void right()
    {

    }
}
