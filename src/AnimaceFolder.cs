/*
 * Drives an Animator bool from mouse hover. Entering the object's collider sets the named
 * parameter true and leaving sets it false. SetBool can also be called directly.
 */
using UnityEngine;

public class AnimaceFolder : MonoBehaviour
{



    private Animator animator;

    public string parameterName;




    void Start()
    {
        animator = GetComponent<Animator>();
        // Keeps the Animator's state when the object is disabled, so a hovered pose survives being
        // switched off and on.
        animator.keepAnimatorStateOnDisable = true;
    }

    private void OnMouseEnter()
    {
        SetBool(true);

    }

    private void OnMouseExit()
    {
        SetBool(false);

    }


    public void SetBool(bool newValue)
    {
       
        
        
        animator.SetBool(parameterName, newValue);


    }

}
