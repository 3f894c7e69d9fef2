/*
 * Clicking the object stops its chasing and level-two dragging scripts and gives it gravity scale
 * 3 with a solid collider, so it falls. Plain drag-and-drop is disabled from Start.
 */
using UnityEngine;

public class Ombracenimouchy : MonoBehaviour
{
    void Start()
    {
        GetComponent<DragandDrop>().enabled = false;
    
    }
    public void OnMouseDown()
    {
        Debug.Log("Omraceni");
        GetComponent<Seekrpromouchu>().enabled = false;
        GetComponent<Rigidbody2D>().gravityScale = 3f;
        GetComponent<DragAndDropLevl2>().enabled = false;
        GetComponent<Collider2D>().isTrigger = false;
        


    }
}
