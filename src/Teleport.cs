/*
 * Picks one random index and uses it in two lists. The zrnko at that index moves to hodiny's
 * position, and the moucha at the same index is activated.
 */
using System.Collections.Generic;
using UnityEngine;

public class Teleport : MonoBehaviour
{
    public GameObject hodiny;
    public List<GameObject> zrnka;
    public List<GameObject> moucha;
    public int random;

    public void TeleportToObj()
    {
        // The same random value is used for both loops, which pairs the lists by position. If
        // moucha is shorter than zrnka, an index past its end activates nothing.
        random = Random.Range(0, zrnka.Count);
        foreach (GameObject zrnko in zrnka)
        {
            if(zrnka.IndexOf(zrnko) == random) {
                zrnko.transform.position = hodiny.transform.position;
            }
            
        }
        foreach (GameObject Moucha in moucha)
        {
            if (moucha.IndexOf(Moucha) == random)
            {
                Moucha.SetActive(true);
            }

        }
        
    }
}
