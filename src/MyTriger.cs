/*
 * Reveals the Zombies object when a collider tagged "PLAYERDETECT" enters, then destroys this
 * trigger so it fires only once.
 */
using UnityEngine;

public class MyTriger : MonoBehaviour
{
	public GameObject Zombies;
    void OnTriggerEnter(Collider collider)
    {
        if(collider.tag.Equals("PLAYERDETECT"))
        {
			Zombies.SetActive(true);
			Destroy(gameObject);
		}
	}
}
