/*
 * destroy removes the GameObject this component is attached to.
 */
using UnityEngine;

public class destroyThis : MonoBehaviour
{
    public void destroy()
    {
        Destroy(gameObject);
    }
}
