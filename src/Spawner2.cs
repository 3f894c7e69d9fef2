/*
 * Like Spawner, but show starts true, so the first Puf2 call hides the icons and the second shows
 * them again.
 */
using System.Collections.Generic;
using UnityEngine;

public class Spawner2 : MonoBehaviour
{
    public List<GameObject> listIkon;

    private bool show = true;
    private void Awake()
    {
        show = true;
    }

    public void Puf2()
    {
        show = !show;
        if (show)
        {
            foreach (GameObject ikona in listIkon)
            {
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
