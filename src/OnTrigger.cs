/*
 * When a 2D collider tagged tagToCheck enters this trigger, the code can destroy that collider's
 * object and then invokes onTrigger. Other tags are ignored.
 */
using UnityEngine;
using UnityEngine.Events;

public class OnTrigger : MonoBehaviour
{
    public string tagToCheck;
    public UnityEvent onTrigger;
    public bool destroyTriggerAfterCollision;

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == tagToCheck)
        {
            Debug.Log("joooooo");
            if (destroyTriggerAfterCollision)
            {
                Debug.Log("gooooooo");
                // Destroy takes effect at the end of the frame, so onTrigger listeners invoked
                // below still see the object.
                Destroy(collision.gameObject);
            }


            onTrigger.Invoke();
        }
    }
}
