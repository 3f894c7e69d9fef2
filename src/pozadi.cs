using UnityEngine;

public class Pozadi : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Dragging is allowed from the first frame.
        GetComponent<DragandDrop>().canDragnDrop = true;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
}
