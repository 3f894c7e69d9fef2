/*
 * Sets the mouse cursor to a texture from cursorTexture, centred on it. Space moves to the next
 * texture, wrapping around.
 */
using System.Collections.Generic;
using UnityEngine;

public class SpriteList : MonoBehaviour
{
    public List<Texture2D> cursorTexture;
    Vector2 cursorHotspot;
    private int currentsprite;

    void Start()
    {
        // Integer division places the hotspot at the centre. For example, a 33×33 texture gives
        // (16,16).
        cursorHotspot = new Vector2(cursorTexture[currentsprite].width / 2, cursorTexture[currentsprite].height / 2);
        Cursor.SetCursor(cursorTexture[currentsprite], cursorHotspot, CursorMode.Auto);
    }


    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            // The modulo wraps around. With 3 textures, the index goes 0→1→2→0.
            currentsprite = (currentsprite + 1) % cursorTexture.Count;
        }

        // The cursor is set again every frame, even if the texture has not changed.
        cursorHotspot = new Vector2(cursorTexture[currentsprite].width / 2, cursorTexture[currentsprite].height / 2);
        Cursor.SetCursor(cursorTexture[currentsprite], cursorHotspot, CursorMode.Auto);
    }
}
