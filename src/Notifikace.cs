using UnityEngine;

public class Notifikace : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void PufproNotifikace()
    {
        // Activates the object and enables its AudioSource so the notification can sound.
        gameObject.SetActive(true);
        gameObject.GetComponent<AudioSource>().enabled = true;
    }
}
