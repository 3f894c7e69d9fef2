/*
 * Activates every object in listIkon and logs a line for each. It never hides them.
 */
using System.Collections.Generic;
using UnityEngine;

public class SpawnproFotky : MonoBehaviour
{
    public List<GameObject> listIkon;

    public void Puf()
    {
        foreach(GameObject ikona in listIkon) {
            Debug.Log("Viditelny");
            ikona.SetActive(true);
        }
    }
}
