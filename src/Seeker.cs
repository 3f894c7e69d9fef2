/*
 * Chases target after it moves, pausing for maxDelay seconds after each catch-up. When the
 * target's position changes between frames, the countdown runs and the box collider turns on. Once
 * the timer is at or below zero, the object moves toward the target, faces it, sets the animator
 * bool and enables its AudioSource. Coming within 0.5 units stops the sound, resets the timer,
 * turns the collider off and clears the bool.
 */
using UnityEngine;

public class Seeker : MonoBehaviour
{
    public Transform target;
    public float speed = 3;
    private Vector3 lastObjectPos;
    private float delayTimer;
    public float maxDelay;
    private bool inDelay;
    private bool colliderOn;

    private Animator animator;
    public string parameterName;

    // Start is called before the first frame update
    void Start()
    {
        // Zero means the first chase starts with no pause.
        delayTimer = 0;

        animator = GetComponent<Animator>();
        animator.keepAnimatorStateOnDisable = true;
    }

    // Update is called once per frame
    void Update()
    {
        // Compares against last frame's target position; the tiny threshold ignores float noise,
        // so any real movement restarts the countdown.
        if (Vector3.Distance(lastObjectPos, target.position) > 0.00001f) {
            inDelay = true;
            colliderOn = true;
        }
        if (colliderOn)
        {
            GetComponent<BoxCollider2D>().enabled = true;
        }
        else
        {
            GetComponent<BoxCollider2D>().enabled = false;
        }
        if (inDelay) {
            delayTimer -= Time.deltaTime;
        }
        if (delayTimer <= 0) {
            transform.position=Vector3.MoveTowards(transform.position, target.position, speed * Time.deltaTime);
            // Pointing transform.right at the target turns the sprite's x axis toward it.
            this.transform.right = target.position - transform.position;
            SetBool(true);
            gameObject.GetComponent<AudioSource>().enabled = true;

        }
        if (Vector3.Distance(transform.position, target.position)<0.5f) {
            gameObject.GetComponent<AudioSource>().enabled = false;
            inDelay = false;
            delayTimer = maxDelay;
            colliderOn = false;
            SetBool(false);
        }
        lastObjectPos = target.position;
        

    }

    /// <summary>
    /// Clears the target's click event and Clickable flag and silences its AudioSource, so it no
    /// longer reacts to clicks.
    /// </summary>
    public void Chycen()
    {
        target.gameObject.GetComponent<KontrolaKliku>().klikEvent = null;
        target.gameObject.GetComponent<KontrolaKliku>().Clickable = false;
        target.gameObject.GetComponent<AudioSource>().enabled = false;

    }
    public void SetBool(bool newValue)
    {
        animator.SetBool(parameterName, newValue);
    }
}
