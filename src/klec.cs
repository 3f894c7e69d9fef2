/*
 * When a collider tagged tagtochec enters and klecjeaktivni is set, the code stops that collider's
 * Seeker and moves it onto this object's position. onTrigger fires for the tag whether or not
 * klecjeaktivni is set.
 */
using UnityEngine;
using UnityEngine.Events;

public class Klec : MonoBehaviour
{
    public string tagtochec;
    public UnityEvent onTrigger;
    public bool klecjeaktivni;
  


    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.transform.tag == tagtochec)
        {
            Debug.Log("brouk");
            if (klecjeaktivni)
            {                 
             
                // Disabling Seeker first keeps its Update from moving the object away from here on
                // the next frame.
                collision.gameObject.GetComponent<Seeker>().enabled = false;
                collision.transform.position = this.transform.position;
            }
            

            onTrigger.Invoke();

        }
    }
}
