using UnityEngine;
using UnityEngine.Events;

public class Nefunkcnipece : MonoBehaviour
{
    public string tagToCheck;
    public UnityEvent onTrigger;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == tagToCheck)
        {
            Debug.Log("pec");
            // The entering object must carry a Setkani component, which is then disabled.
            collision.gameObject.GetComponent<Setkani>().enabled = false;
        }
    }
}
