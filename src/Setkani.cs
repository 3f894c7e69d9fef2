/*
 * Handles 2D trigger entries from objects whose tag equals tagToCheck. Boolean fields set in the
 * Inspector choose what happens. It can enable a second Setkani on Pec, catch a bug by switching
 * off its Seeker and collider, destroy paper items, or turn this clock object into a falling
 * draggable one. Caught bugs and collected papers are reported to the first KonecLevlu found. The
 * caught objects kept in brouci follow this object while it is dragged.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
public class Setkani : MonoBehaviour
{
    /// <summary>
    /// Set in the Inspector, but nothing in this class reads it.
    /// </summary>
    public int PocetBrouku;
    public GameObject Pec;
    public GameObject SpawnerMucha;
    public string tagToCheck;
    public UnityEvent onTrigger;
    /// <summary>
    /// Bugs caught while klecjeaktivni is set. OnMouseDrag moves each of them to this object.
    /// </summary>
    public List<GameObject> brouci;
    public bool hodiny;
    public bool pecjeaktivni;
    public bool klecjeaktivni;

    public bool bugPapir;
    public bool Papir;
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == tagToCheck) {
            // Enables the Setkani and BoxCollider2D on Pec, so the second trigger only starts
            // reacting once this one has been entered.
            if (pecjeaktivni)
            {
                Debug.Log("pecnenineniaktivni");
                Pec.GetComponent<Setkani>().enabled = true;
                Pec.GetComponent<BoxCollider2D>().enabled = true;
            }
            
            if (klecjeaktivni)
            {
                // Chycen runs before the Seeker is disabled. The bug's BoxCollider2D is then
                // turned off, so it cannot enter this or any other trigger again.
                collision.gameObject.GetComponent<Seeker>().Chycen();
                collision.gameObject.GetComponent<Seeker>().enabled = false;
                brouci.Add(collision.gameObject);
                FindAnyObjectByType<KonecLevlu>().AddBrouk();
                collision.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                collision.gameObject.GetComponent<AudioSource>().enabled = false;
            }

            if (bugPapir) {
                Destroy(collision.gameObject);
                FindAnyObjectByType<KonecLevlu>().AddBugPapir();
                
            }

            if (Papir) {
                Destroy(collision.gameObject);
                FindAnyObjectByType<KonecLevlu>().AddPapir();
            }

            // Acts on this object's own components, not on the one that entered. It gets gravity
            // and a solid collider, dragging is on and its animated movement is off.
            if (hodiny)
            {
                GetComponent<Rigidbody2D>().gravityScale = 1;
                GetComponent<DragandDrop>().enabled = true;
                GetComponent<Pohybhodinek>().enabled = false;
                GetComponent<CapsuleCollider2D>().isTrigger = false;
                GetComponent<Animator>().enabled = false;
                GetComponent<Teleport>().TeleportToObj();
            }

            onTrigger.Invoke();
        }
    }

    public void OnMouseDrag()
    {
        // Runs every frame while this object is dragged. It snaps all caught bugs to this object's
        // position.
        foreach (GameObject broukg in brouci)
        {
            broukg.transform.position = this.transform.position;
        }
    }
}
