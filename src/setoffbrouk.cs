/*
 * Hides bugtp at start. Setoff deactivates this object itself.
 */
using UnityEngine;

public class setoffbrouk : MonoBehaviour
{
    public GameObject bugtp;
    void Start()
    {
        bugtp.SetActive(false);
    }
    public void Setoff()
    {
        this.gameObject.SetActive(false);
    }
}
