/*
 * Counts down a level time limit, shows it as m:ss, and ends with the level-failed screen and an
 * ad. The timer stays idle (stop is true) until startTimer sets the starting value. Update
 * subtracts scaled frame time, so a timeScale of 0 also halts the countdown, and while it runs a
 * coroutine rewrites the text every 0.2 seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class timer : MonoBehaviour
{
    public GameObject OnScreen;
    public GameObject levelfailed;

    float minutes;
    float seconds;
    public GameObject unityadss;
    public Text text;
    public float timeLeft = 300;

    public bool stop = true;


    public void startTimer(float from)
    {
        Debug.Log("timer start");
        this.stop = false;
        this.timeLeft = from;
        Update();
        StartCoroutine(updateCoroutine());
    }
    public void Awake()
    {
		if(Advertisement.isSupported) {
			Advertisement.Initialize ("YOUR_GAME_ID", false);
		}
	}
    void Update()
    {
        // This is checked before the stop test, so it fires as soon as timeLeft reaches 1 second
        // or less. wait_ deactivates this object, which stops further Updates.
        if (timeLeft <= 1.0f)
        {
            StartCoroutine(wait_());
        }
        text.text = string.Format("{0:0}:{1:00}",minutes,seconds);
        if (stop)
        {
            return;
        }

        timeLeft -= Time.deltaTime;

        // Example: a timeLeft of 125.4 gives minutes 2 and seconds 5.4, shown as 2:05.
        minutes = Mathf.Floor(timeLeft / 60);
        seconds = (timeLeft % 60);
        

        // The {1:00} format rounds, so 59.7 would print as 60. Capping the value at 59 avoids a
        // display such as 1:60.
        if (seconds > 59)
            seconds = 59;
        if (minutes < 0)
        {
            stop = true;
            minutes = 0;
            seconds = 0;
        }
    }
    public IEnumerator wait_()
    {
        levelfailed.SetActive(true);
        OnScreen.SetActive(false);
        unityadss.GetComponent<testads>().unityshow(1);
        AudioListener.pause = true;
        Time.timeScale = 0;
        gameObject.SetActive(false);
        yield return new WaitForSeconds(0.1f);
        Debug.Log("unityadsshow");
        Time.timeScale = 0;
        gameObject.SetActive(false);
    }
    IEnumerator updateCoroutine()
    {
       

        while (!stop)
        {
            text.text = string.Format("{0:0}:{1:00}", minutes, seconds);
            yield return new WaitForSeconds(.2f);
        }
    }

}
