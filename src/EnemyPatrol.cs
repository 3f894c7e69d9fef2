/*
 * Moves the body horizontally between PointA and PointB by setting its velocity each frame: right
 * while heading for B, left while heading for A. It switches target once within 0.5 units and
 * starts by heading for PointB.
 */
using UnityEngine;

public class EnemyPatrol : MonoBehaviour
{
    public GameObject PointA;
    public GameObject PointB;
    private Rigidbody2D rb;
    private Transform currentPoint;
    public float speed ;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        currentPoint = PointB.transform;


    }

    // Update is called once per frame
    void Update()
    {
        if (currentPoint == PointB.transform)
        {
            // Only the sign of x depends on the target, so B is taken to lie to the right of A;
            // vertical velocity is set to zero.
            rb.linearVelocity = new Vector2(speed, 0);


        }

        else
        {
            rb.linearVelocity = new Vector2(-speed, 0);


        }

        // 0.5 units is the arrival radius, and the target test keeps this branch from firing while
        // heading to A.
        if (Vector2.Distance(transform.position, currentPoint.position) < 0.5f && currentPoint == PointB.transform)
        {
            currentPoint = PointA.transform;
            

        }
        if (Vector2.Distance(transform.position, currentPoint.position) < 0.5f && currentPoint == PointA.transform)
        {
            currentPoint = PointB.transform;
           
        }

    }
}
