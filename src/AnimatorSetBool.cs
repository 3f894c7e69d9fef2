/*
 * Passes SetBool calls on to the named Animator parameter, caching the Animator in Awake and
 * keeping its state when the object is disabled.
 */
using UnityEngine;

public class AnimatorSetBool : MonoBehaviour
{


    public string parameterName;

    private Animator animator;


    void Awake()
    {
        animator = GetComponent<Animator>();
        animator.keepAnimatorStateOnDisable = true;
    }


    public void SetBool(bool newValue)
    {
        animator.SetBool(parameterName, newValue);

    }
}
