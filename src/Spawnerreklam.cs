/*
 * Spawns a copy of one random prefab at one random position. The two picks are independent.
 */
using System.Collections.Generic;
using UnityEngine;

public class Spawnerreklam : MonoBehaviour
{
    public List<GameObject> reklamyPrefabs;
    public List<Transform> positionsList;

    public void random()
    {
        int randomReklama = Random.Range(0,reklamyPrefabs.Count);
        // Both lists must be non-empty, or the indexing below fails.
        int randomposition =Random.Range(0,positionsList.Count);
        Instantiate(reklamyPrefabs[randomReklama], positionsList[randomposition].position,Quaternion.identity);
    }
}
