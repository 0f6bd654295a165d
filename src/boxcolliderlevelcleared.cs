/*
 * When this object touches a "LevelClear" trigger, it swaps the on-screen controls for the
 * level-cleared panel, asks testads to show an ad and freezes time.
 */
using UnityEngine;

public class boxcolliderlevelcleared : MonoBehaviour
{
    public GameObject unityadsgameobject;
    public GameObject onscreen;
    public GameObject levelcleared;
    // Use this for initialization
    void Start()
    {
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.tag.Equals("LevelClear"))
        {
            onscreen.SetActive(false);
            levelcleared.SetActive(true);
            unityadsgameobject.GetComponent<testads>().unityshow(1); 
			AudioListener.pause = false;
			// A timeScale of 0 halts physics and all scaled updates behind the panel.
			Time.timeScale = 0;
        }
    }
}
