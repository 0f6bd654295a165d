using UnityEngine;

/// <summary>
/// Moves this object toward the target at speed units a second; dialogue sets speed to 0 to stop it.
/// </summary>
public class FollowTarget : MonoBehaviour
{
    public Transform target;
    public float speed;

    // Update is called once per frame
    void Update()
    {
        transform.position = Vector3.MoveTowards(transform.position, target.position, speed * Time.deltaTime);
    }
}
