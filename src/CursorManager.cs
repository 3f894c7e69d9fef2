/*
 * Animates the hardware cursor by cycling through an array of textures, one frame every frameRate
 * seconds, with the hotspot fixed at (10, 10) pixels.
 */
using UnityEngine;

public class CursorManager : MonoBehaviour
{


    [SerializeField] Texture2D[] cursorTextureArray;

    [SerializeField] int frameCout;
    [SerializeField] float frameRate;
    public GameObject gameobject;


    private int currentFrame;
    private float frameTimer;

    // Start is called before the first frame update
    void Start()
    {
        Cursor.SetCursor(cursorTextureArray[0], new Vector2(10, 10), CursorMode.Auto);
    }

    // Update is called once per frame
    void Update()
    {
        frameTimer -= Time.deltaTime;
        if (frameTimer <= 0f)
        {
            // Adding rather than resetting carries any overshoot into the next frame; with
            // frameRate 0.1 and the timer at -0.02, it becomes 0.08.
            frameTimer += frameRate;
            // Wraps back to zero after the last frame, so with frameCout 4 the index runs 1, 2, 3,
            // 0. frameCout must not exceed the array length.
            currentFrame = (currentFrame + 1) % frameCout;

            Cursor.SetCursor(cursorTextureArray[currentFrame], new Vector2(10, 10), CursorMode.Auto);

        }

    }
}
