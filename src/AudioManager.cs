/*
 * Plays the background clip on the music source at Start. Other code can fire one-shot effects on
 * a separate SFX source, so effects do not replace the music clip.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    [Header("-------- Audio Source ---------")]
    [SerializeField] AudioSource musicSource;
    [SerializeField] AudioSource SFXSource;


    [Header("-------- Audio Source ---------")]
    public AudioClip background;
    public AudioClip background2;
    public AudioClip background3;
    public AudioClip background4;
    public AudioClip background5;
    public AudioClip background6;

    private void Start()
    {
        musicSource.clip = background;
        musicSource.Play();
    }
    
    public void PlaySFX(AudioClip clip)
    {
        // PlayOneShot layers the clip over anything already playing on the SFX source instead of
        // swapping that source's clip.
        SFXSource.PlayOneShot(clip);

    }
}
