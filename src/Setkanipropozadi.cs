/*
 * Keeps the Pec object's Setkani script and box collider off from Start. When a collider tagged
 * tagToCheck enters this trigger, both are turned on.
 */
using UnityEngine;
using UnityEngine.Events;

public class Setkanipropozadi : MonoBehaviour
{
    public GameObject Pec;
    public string tagToCheck;
    public UnityEvent onTrigger;
    // Start is called before the first frame update
    void Start()
    {
        Pec.GetComponent<Setkani>().enabled = false;
        Pec.GetComponent<BoxCollider2D>().enabled = false;
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == tagToCheck)
        {
            Debug.Log("pecnenineniaktivni");
            Pec.GetComponent<Setkani>().enabled = true;
            Pec.GetComponent<BoxCollider2D>().enabled = true;


        }
    }
   
}
