/*
 * Fades a sprite renderer toward a target alpha and switches the BoxCollider2D with the Space key.
 * Three flags drive it: Opasity sets the fade direction, colliderOn the collider state, and
 * Mezernik whether the faded state has been entered.
 */
using UnityEngine;

public class OnOffObject : MonoBehaviour
{
    SpriteRenderer[] m_Spriterenderers;

    bool Opasity;
    bool colliderOn;
    bool Mezernik;

    /// <summary>
    /// Acts only while Mezernik is false; a Space press sets all three flags, which enables the
    /// collider and starts the fade.
    /// </summary>
    void ChangeOpacity(SpriteRenderer renderer, float targetAlpha)
    {
        if (Mezernik == false)
        {
            if (Input.GetKeyDown(KeyCode.Space))
            {
                colliderOn = true;
                Opasity = true;
                Mezernik = true;
               
            }
            
            if (colliderOn == true)
            {
                GetComponent<BoxCollider2D>().enabled = true;
            }
            if(Opasity == true)
            {
                Color color = renderer.color;
                // MoveTowards caps the alpha change at twice the frame time, so a fade from 1 to
                // 0.3 takes about 0.35 seconds at a steady frame rate.
                Color targetColor = new Color(color.r, color.g, color.b, Mathf.MoveTowards(color.a, targetAlpha, Time.deltaTime * 2));
                renderer.color = targetColor;
                ChangeOpacity(renderer, 0.3f);
                Debug.Log("space key was pressed");

            }
            
       

        }



    }
    void RestoreOpacity(SpriteRenderer renderer, float targetAlpha)
    {
        // Space clears all three flags, which disables the collider and fades the alpha back
        // toward targetAlpha.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            colliderOn = false;
            Opasity = false;
            Mezernik = false;

        }

        if (colliderOn == false)
        {
            GetComponent<BoxCollider2D>().enabled = false;
        }




        if (Opasity == false)
        {
            Color color = renderer.color;
            Color targetColor = new Color(color.r, color.g, color.b, Mathf.MoveTowards(color.a, targetAlpha, Time.deltaTime * 2));
            renderer.color = targetColor;
            RestoreOpacity(renderer, 1f);
            Debug.Log("space key was pressed");
            


          }
    }
}
