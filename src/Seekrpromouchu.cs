/*
 * Follows target as a delayed chaser. Any target movement starts a countdown, the object moves
 * toward the target once the countdown reaches zero, and coming within 1 unit resets it to
 * maxDelay. Holding the mouse on the object sets speed to 0, and releasing sets it to 3.
 */
using UnityEngine;

public class Seekrpromouchu : MonoBehaviour
{
    public Transform target;
    public float speed = 3;
    private Vector3 lastObjectPos;
    private float delayTimer;
    public float maxDelay;
    private bool inDelay;

    // Start is called before the first frame update
    void Start()
    {
        delayTimer = 0;
    }

    // Update is called once per frame
    void Update()
    {


        if (Vector3.Distance(lastObjectPos, target.position) > 0.00001f) {
            inDelay = true;
        }
        if (inDelay) {
            delayTimer -= Time.deltaTime;
        }
        if (delayTimer <= 0) {
            transform.position=Vector3.MoveTowards(transform.position, target.position, speed * Time.deltaTime);
        }
        // A 1-unit arrival radius; after the reset, the object waits maxDelay seconds from the
        // next target movement.
        if (Vector3.Distance(transform.position, target.position)<1f) {
            inDelay = false;
            delayTimer = maxDelay;
        }
        lastObjectPos = target.position;
        

    }

    /// <summary>
    /// Clears the target's click event and stops it from accepting clicks.
    /// </summary>
    public void Chycen()
    {
        target.gameObject.GetComponent<KontrolaKliku>().klikEvent = null;
        target.gameObject.GetComponent<KontrolaKliku>().Clickable = false;
       
    }
    public void OnMouseDown()
    {
        
           speed = 0;

        
    }
    public void OnMouseUp()
    {
       

        // Restores the fixed value 3, not any speed set in the Inspector.
        speed = 3;

        
    }
}
