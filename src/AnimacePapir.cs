using UnityEngine;

public class AnimacePapir : MonoBehaviour
{

    private Animator mAnimator;
    // Use this for initialization
    void Start()
    {
        mAnimator = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if (mAnimator != null)
        {
            // Any left click anywhere on screen fires the trigger, not only a click on this
            // object.
            if (Input.GetMouseButtonDown(0))
            {
                mAnimator.SetTrigger("TrOpen");
            }
        }
    }
}
