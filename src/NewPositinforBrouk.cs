/*
 * Teleport moves Bug instantly to Todruhy's current world position.
 */
using UnityEngine;

public class NewPositinforBrouk : MonoBehaviour
{
    public GameObject Bug;
    public GameObject Todruhy;
    public void Teleport()
    {
        Bug.transform.position = Todruhy.transform.position;
    }
}
