using UnityEngine;

public class EnemiPatrol2 : MonoBehaviour
{
    private GameObject Papir;
    private GameObject Brouk;
    public Rigidbody2D rb;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Empty hook for events to call.
    /// </summary>
    public void PatrolDrop()
    {
        
    }
    
}
