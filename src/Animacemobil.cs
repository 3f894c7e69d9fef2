/*
 * klikklik flips a flag that starts true and writes it to the named Animator bool, so the first
 * call sets the parameter false and the second sets it true again.
 */
using UnityEngine;
public class Animacemobil : MonoBehaviour
{
    private Animator animator;
    private bool show = true;
    public string parameterName;
    void Start()
    {
       animator = GetComponent<Animator>();
    }

    public void klikklik()
    {
        show = !show;
        if (show==true)
        {
            animator.SetBool(parameterName,show);
            
                }
        else
        {
            animator.SetBool(parameterName, show);
        }
       
    }
}
