/*
 * Runs a three-stage punching-bag sequence in which the bags appear one at a time, and clearing
 * all three reveals an item. pbags is the stage number (1 to 3, then 4 when done), and health is
 * the matching remaining total (300, 200, 100, 0). Update calls pb1, pb2 and pb3 in order every
 * frame. Each one acts only on its own stage and clears its bag when that bag's health value is 10
 * or lower.
 */
using UnityEngine;

public class punchingBagCheck : MonoBehaviour
{
    //1
    public GameObject pbag1;
    public GameObject healthpbag1;
    public float pbag1health;
    //2
    public GameObject pbag2;
    public GameObject healthpbag2;
    public float pbag2health;
    public bool pbg2 = false;
    //3
    public GameObject pbag3;
    public GameObject healthpbag3;
    public float pbag3health;
    public bool pbg3 = false;

    public int pbags = 1;
    public float health = 300;
    public bool pbg1 = true;
    public GameObject emptygb1;
    public GameObject emptygb2;
    public GameObject emptygb3;
    public GameObject item;

    public GameObject wall1;
    public GameObject wall2;
    // Use this for initialization
    void Start()
    {
        item.SetActive(false);
        pbg2 = pbg3 = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (pbg1)
        {
            // While stage 1 is active, bags 2 and 3 are forced off every frame.
            pbag2.SetActive(false);
            pbag3.SetActive(false);
        }
        pb1();


        if (pbg2)
        {
            pbag2.SetActive(true);
        }
        // pb2 runs in the same frame as pb1, so if pbag2health is already 10 or lower when stage 1
        // clears, stage 2 clears immediately as well.
        pb2();


        if (pbg3)
        {
            pbag3.SetActive(true);
        }
        pb3();

        if (health == 0)
        {
            item.SetActive(true);
        }
    }
    public void pb1()
    {
        if (pbags.Equals(1) && pbag1health <= 10)
        {
            // This replaces only the field's reference; no object in the scene changes.
            emptygb1 = healthpbag1;
            pbg1 = false;
            pbags = pbags + 1;
            health = 200;
            pbg2 = true;
            pbag1health = 0;
            // Moves wall1 to a fixed world position; pb2 moves wall2 to the same point.
            wall1.transform.position = new Vector3(26, 2, 12);
        }
    }
    public void pb2()
    {
        if (pbags.Equals(2) && pbag2health <= 10)
        {
            emptygb2 = healthpbag2;
            pbg2 = false;
            pbags = pbags + 1;
            pbg3 = true;
            health = 100;
            wall2.transform.position = new Vector3(26, 2, 12);
        }
    }
    public void pb3()
    {
        if (pbags.Equals(3) && pbag3health <= 10)
        {
            emptygb3 = healthpbag3;
            pbg3 = false;
            pbags = pbags + 1;
            health = 0;
        }
    }
}
