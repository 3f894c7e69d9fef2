/*
 * Rotate turns the object about its z axis by a fixed negative angle in degrees on each call.
 */
using UnityEngine;

public class BoxColiderProHodiny : MonoBehaviour
{
    public void Rotate()
    {
        transform.Rotate(new Vector3(0, 0, -1171.631f));
    }
}
