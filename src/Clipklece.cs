using UnityEngine;

public class ClipKlece : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void Clip()
    {
    }
    void CheckForDrop()
    {
        Ray ray = Camera.main.ScreenPointToRay( Input.mousePosition );
        // The ray starts at the cursor's world point; hit is true when any 2D collider lies along
        // it.
        bool hit = Physics2D.Raycast( ray.origin, ray.direction, Mathf.Infinity ).collider != null;
    }
}
