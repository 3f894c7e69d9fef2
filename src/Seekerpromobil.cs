/*
 * Each frame moves mobil toward target while dotknuti is true and toward target2 while it is
 * false, at speed units per second. Dotknuti flips the flag, which starts true.
 */
using UnityEngine;

public class Seekerpromobil : MonoBehaviour
{
    public Transform target;
    public Transform target2;
    public float speed = 1;
    private bool dotknuti;
    public GameObject mobil; 
    // Start is called before the first frame update
    void Start()
    {
        dotknuti = true;
    }

    public void Dotknuti()
    {
        dotknuti = !dotknuti;
    }
    public void Update()
    {
        if (dotknuti)
        {
            // MoveTowards never overshoots, so mobil stops exactly on the target.
            mobil.transform.position = Vector3.MoveTowards(mobil.transform.position, target.position, speed * Time.deltaTime);

        }
        if (!dotknuti)
        {
            mobil.transform.position = Vector3.MoveTowards(mobil.transform.position, target2.position, speed * Time.deltaTime);

        }

    }
}
