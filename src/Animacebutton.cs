/*
 * Each call to klikklik2 flips a private flag that starts false and writes it to the named
 * Animator bool, so the first call sets the parameter true.
 */
using UnityEngine;

public class Animacebutton : MonoBehaviour
{
    private Animator animator;
    private bool show = false;
    public string parameterName;
    void Start()
    {
        animator = GetComponent<Animator>();
    }

    
    public void klikklik2()
    {
        show = !show;
        if (show == true)
        {
            animator.SetBool(parameterName, show);

        }
        else
        {
            animator.SetBool(parameterName, show);
        }

    }
}
