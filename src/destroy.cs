/*
 * destroy removes this object's parent and this object with it; with no parent it does nothing.
 */
using UnityEngine;

public class Destroy : MonoBehaviour
{
    public void destroy()
    {
        Transform parent = gameObject.transform.parent;
        if (parent != null)
            Destroy(parent.gameObject);
    }
}
