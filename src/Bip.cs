using UnityEngine;

public class Bip : MonoBehaviour
{
    Renderer ren;
    //--Assign In Inspector--
    public Color startColor = Color.red;
    public Color endColor = Color.blue;
    /// <summary>
    /// At speed 1, a full sweep from start colour to end colour takes one second.
    /// </summary>
    [Range(0, 10)]
    public float speed = 1;

    void Awake()
    {
        //Cache this GameObject's Renderer Component
        ren = GetComponent<Renderer>();
    }

    void Update()
    {
        //Animate the Material's Color between the two specified Colors
        ren.material.color = Color.Lerp(startColor, endColor, Mathf.PingPong(Time.time * speed, 1));
    }
}
