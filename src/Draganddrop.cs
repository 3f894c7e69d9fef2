/*
 * Drags the object with the mouse while keeping the grab offset, and raises OnDrop when the button
 * is released over the same object. canDragnDrop gates all three handlers.
 */
using UnityEngine;
using UnityEngine.Events;
 public class DragandDrop : MonoBehaviour
  {
      private Vector3 GetMouseWorldPosition()
      {
    

        return Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }





    

    private Vector3 mousePositionOffset;
    public UnityEvent OnDrop;
    public bool canDragnDrop = true;

    private void OnMouseDown()
    {
        if (canDragnDrop)
        {
            // Storing the offset stops the object from jumping so that its pivot sits under the
            // cursor.
            mousePositionOffset = gameObject.transform.position - GetMouseWorldPosition();
        }
    }

    private void OnMouseDrag()
    {
        if (canDragnDrop)
        {
            transform.position = GetMouseWorldPosition() + mousePositionOffset;
        }
    }

        
    private void OnMouseUpAsButton()
    {
        if (canDragnDrop)
        {
            OnDrop.Invoke();
        }
    }
 }
