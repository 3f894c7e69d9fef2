/*
 * On a trigger entry, makes this object's body static if the other collider has a Seekrpromouchu
 * that is disabled; other colliders are ignored.
 */
using UnityEngine;

public class Pavucina : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        Seekrpromouchu affected = collision.GetComponent<Seekrpromouchu>();
        if(affected != null)
        {
            if(affected.enabled == false)
            {
                GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Static;
            }
        }
    }
}
