/*
 * SetActive switches bugtp on; nothing here switches it off.
 */
using UnityEngine;

public class SetActiveBrouk : MonoBehaviour
{
    public GameObject bugtp;
    public void SetActive()
    {

        bugtp.SetActive(true);
         
    }


}
