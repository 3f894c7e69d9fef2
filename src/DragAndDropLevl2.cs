/*
 * Lets the object be dragged under the mouse at z 0 and, on release, snaps it to a snap point
 * within snapDistance. A snap with both a Rigidbody2D and a Collider2D present turns off physics
 * simulation, makes the collider a trigger and activates one randomly chosen object from pavouk.
 */
using System.Collections.Generic;
using UnityEngine;

public class DragAndDropLevl2 : MonoBehaviour
{

    public List<Transform> snapPoints;

    private Vector3 poziceMyši;
   

    [Range(0.1f, 2f)]
    public float snapDistance;


    public List <GameObject> pavouk;
    public float Pavouk;

    int random;



    public void Drag()
    {
       
        poziceMyši = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // Zeroing z keeps the object in the 2D plane rather than at the camera's depth.
        poziceMyši.z = 0;
        transform.position = poziceMyši;
    }
    public void  OnMouseDrag()
    {
        Drag();


    }
    public void OnMouseDown()
    {
        Drag();
    }

    void OnMouseUpAsButton()
    {
        

        // Every point in range is handled in list order, so when two points are close enough the
        // object ends at the later one.
        foreach (Transform snapPoint in snapPoints)
        {
            
            if (Vector2.Distance(snapPoint.position, transform.position) <= snapDistance)
            {

                

                Rigidbody2D rb = GetComponent<Rigidbody2D>();
                Collider2D col = GetComponent<Collider2D>();

                if (rb != null && col != null)
                {
                    
                    rb.simulated = false;
                    col.isTrigger = true;
                    NahodnyPavouk();

                }

                transform.position = snapPoint.transform.position;

            }
        }
    }
    void NahodnyPavouk()
    {
        // Range with int arguments excludes the maximum, so the index runs from 0 to Count - 1; an
        // empty list activates nothing.
        random = UnityEngine.Random.Range(0, pavouk.Count);
        foreach (GameObject pav in pavouk)
        {
            if (pavouk.IndexOf(pav)==random)
            {
                pav.SetActive(true);
                    
                               
            }


        }
    }
}
