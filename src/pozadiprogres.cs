/*
 * Turns off dragging on this object's DragandDrop at Start and turns it back on when
 * DochytanyBrouky is called.
 */
using UnityEngine;

public class Pozadiprogres : MonoBehaviour
{
    
    void Start()
    {
        gameObject.GetComponent<DragandDrop>().canDragnDrop = false;
    }

   
    public void DochytanyBrouky()
    {
        gameObject.GetComponent<DragandDrop>().canDragnDrop = true;
    }
}
