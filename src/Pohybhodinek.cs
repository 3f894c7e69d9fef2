using UnityEngine;

public class Pohybhodinek : MonoBehaviour
{
    [SerializeField]
    private Camera mainCamera;

    // Update is called once per frame
    void Update()
    {
        Vector3 mousePos = mainCamera.ScreenToWorldPoint(Input.mousePosition);
        // Follows the cursor on the z 0 plane.
        mousePos.z = 0f;
        transform.position = mousePos;
    }
}
