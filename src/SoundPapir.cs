using UnityEngine;

public class SoundPapir : MonoBehaviour
{
    private AudioSource audioSource;
    public float timerLength;
    private float timer;

    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        // The timer keeps counting below zero, so the source stays off until Soundpapir or Soundmobil resets it.
        timer -= Time.deltaTime;
        if (timer <= 0f)
        {
            audioSource.enabled = false;
        }
    }

    /// <summary>
    /// Plays a timerLength-second slice from a random point in the clip. Update then switches the
    /// source off.
    /// </summary>
    public void Soundpapir()
    {
        timer = timerLength;
        audioSource.enabled = true;
        audioSource.time = Random.Range(0f,audioSource.clip.length - timerLength);
    }
    public void Soundmobil()
    {
        timer = audioSource.clip.length;
        audioSource.enabled = true;
        audioSource.Play();
    }
}
