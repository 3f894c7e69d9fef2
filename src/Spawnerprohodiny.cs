/*
 * Activates one object of reklamyPrefabs, picked at random. For example, with 3 entries, a is 0, 1
 * or 2.
 */
using System.Collections.Generic;
using UnityEngine;

public class Spawnerprohodiny : MonoBehaviour
{
    public List<GameObject> reklamyPrefabs;
    public List<Transform> positionsList;

    public void random2()
    {
        // The int form of Random.Range never returns the maximum, so a is always a valid index. An
        // empty list activates nothing.
        int a = Random.Range(0, reklamyPrefabs.Count);
        foreach (GameObject Prefab in reklamyPrefabs)
        {
            if(reklamyPrefabs.IndexOf(Prefab) == a) {
                Prefab.SetActive(true);
            }
        }
    }
}
