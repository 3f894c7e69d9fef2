/*
 * Invokes klikEvent on mouse press while Clickable is true. Start sets it true, and Unclick turns
 * off further clicks.
 */
using UnityEngine;
using UnityEngine.Events;

public class KontrolaKliku : MonoBehaviour
{
    public UnityEvent klikEvent;
    public bool Clickable;

    // Start is called before the first frame update
    public void Start()
    {
        Clickable = true;
    }

    void OnMouseDown()
    {
        if (Clickable)
        {
            klikEvent.Invoke();
        }
    }
    public void Unclick()
    {
        Clickable = false;
    }
}
