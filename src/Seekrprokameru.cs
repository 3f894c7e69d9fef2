/*
 * Glides the kamera object toward four anchor transforms chosen by public flags, at speed units
 * per second. Klik1, Klik2 and Klik3 set the flags, and Update steps toward every anchor whose
 * flag is true, in the order level1, level2, level3, start.
 */
using UnityEngine;

public class Seekrprokameru : MonoBehaviour
{
    public Transform level1;
    public Transform level2;
    public Transform level3;
    public Transform start;
    public bool Levl1;
    public bool Levl2;
    public bool Levl3;
    public bool Start;

    public float speed = 1;
    public GameObject kamera;

    private bool show = false;

 
    public void Klik1()
    {

        Start = false;
        Levl1 = true;
        
       
    }
    public void Klik3()
    {
        // Klik3 alternates: odd calls head for level3 and even calls return to start, since show
        // starts false.
        show = !show;
        if (show == true)
        {
            Start = false;
            Levl3 = true;
            
        }
        else
        {
            Levl3 = false;
            Start = true;
            
        }
        
    }

    public void Klik2()
    {
         // Levl1 is flipped while Levl2 is set, so after Klik1 a single call leaves only level2
         // active.
         Levl1 = !Levl1;
            Levl2 = true;



        }
        

    public void Update()
    {
        // With several flags true, each MoveTowards runs in turn in the same frame, so the step
        // toward the later anchor is applied last.
        if (Levl1)
        {
            kamera.transform.position = Vector3.MoveTowards(kamera.transform.position, level1.position, speed * Time.deltaTime);
            
        }
        
        
        if (Levl2)
        {
            kamera.transform.position = Vector3.MoveTowards(kamera.transform.position, level2.position, speed * Time.deltaTime);
            

        }

        
        if (Levl3)
        {
            kamera.transform.position = Vector3.MoveTowards(kamera.transform.position, level3.position, speed * Time.deltaTime);
            

        }
        
        
        if (Start)
        {
            kamera.transform.position = Vector3.MoveTowards(kamera.transform.position, start.position, speed * Time.deltaTime);
            

        }
        

    }
}
