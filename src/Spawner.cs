/*
 * Shows or hides every object in listIkon, switching each time Puf is called. The first call shows
 * them, because show starts false.
 */
using System.Collections.Generic;
using UnityEngine;

public class Spawner : MonoBehaviour
{
    public List<GameObject> listIkon;

    private bool show;
    private void Awake()
    {
        show = false;
    }

    public void Puf()
    {
        show = !show;
        if (show)
        {
            foreach (GameObject ikona in listIkon)
            {
                // Null or destroyed entries are skipped, so removed icons do not stop the loop.
                if (ikona != null)
                {
                    ikona.SetActive(true);
                }
            }
        }
        else
        {
            foreach (GameObject ikona in listIkon)
            {
                if (ikona != null)
                {
                    ikona.SetActive(false);
                }

            }
        }
    }
}
