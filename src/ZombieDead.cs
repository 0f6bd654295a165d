/*
 * Watches the heal value on a zombie's v_AIController and, once that value has been seen above
 * zero and then drops below 1, treats the zombie as dead. It then removes both the zombie and this
 * object after 5 seconds. he records that health was seen positive, and h latches the death.
 */
using UnityEngine;
using System.Collections;
using Invector;
public class ZombieDead : MonoBehaviour
{
	public GameObject Zombie;
    public float health;
	public float he;
	public float h;
    // Use this for initialization
    void Start()
    {
    }

    void FixedUpdate()
    {
		if(h == 0)
		{
			health = Zombie.GetComponent<v_AIController>().heal;	
		}
		if(health > 0)
		{
			health = Zombie.GetComponent<v_AIController>().heal;	
			he = 1;
		}
		if(he == 1)
		{
			// Example: heal 0.4 sets health to 0 and h to 1. Health is not reread after that,
			// because it is no longer above 0.
			if(health <= 0)
			{
				health = 0;
				h = 1;
			}
			else if(health < 1)
			{
				health = 0;
				h = 1;
			}
		}
        if (h == 1 && health <= 0)
        {
			StartCoroutine(waitfordead(Zombie));
        }
    }
	IEnumerator waitfordead(GameObject deadbody)
	{
		yield return new WaitForSeconds(5);
        DestroyObject(deadbody);
        Destroy(gameObject);
	}
}
