/*
 * Moves every object in mobil to Level2Mobil's current position.
 */
using System.Collections.Generic;
using UnityEngine;

public class Teleportmobil : MonoBehaviour
{
    public List<GameObject> mobil;
    public GameObject Level2Mobil;

    public void TeleportMobil()
    {
        foreach (GameObject Mobil in mobil)
        {
            Mobil.transform.position = Level2Mobil.transform.position;
        }
    }
}
