using UnityEngine;

public class ApplycationQuit : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Unity also calls this by name when the application quits.
    /// </summary>
    public void OnApplicationQuit()
    {
        Application.Quit();
    }
}
