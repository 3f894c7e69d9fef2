/*
 * BoxColider resizes this object's BoxCollider2D to sirka by viska in local units.
 */
using UnityEngine;

public class Changboxcolider : MonoBehaviour
{
    public float sirka;
    public float viska;
    void BoxColider()
    {
        
        GetComponent<BoxCollider2D>().size = new Vector2(sirka, viska);
    }
        
}
