/*
 * One-bag version of the punching-bag check. When pbag1health is 10 or lower, pb1 moves to stage 2
 * and sets health to zero, and Update then shows the item.
 */
using UnityEngine;

public class singlePunchingBag : MonoBehaviour
{
    public GameObject pbag1;
    public GameObject healthpbag1;
    public float pbag1health;
    public int pbags = 1;

    public float health = 100;
    public bool pbg1 = true;
    public GameObject emptygb1;
    public GameObject item;
    // Use this for initialization
    void Start()
    {
        item.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        pb1();


        if (health == 0)
        {
            item.SetActive(true);
        }
    }
    public void pb1()
    {
        // The pbags check stops this from firing twice. If pbag1health is left at its default of
        // 0, the item appears on the first frame.
        if (pbags.Equals(1) && pbag1health <= 10)
        {
            emptygb1 = healthpbag1;
            pbg1 = false;
            pbags = pbags + 1;
            health = 0;
        }
    }
}
