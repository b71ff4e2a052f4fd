/*
 * Plays a clip from sfx by index through this object's AudioSource, then sets a random pitch
 * between 0.9 and 1.1 on that source. Pressing P plays clip 0, and Awake stores this object in the
 * static instance.
 */
using UnityEngine;

public class audiomanager : MonoBehaviour {
    public AudioClip[] sfx;
    public AudioSource source;
    public static audiomanager instance;
    public AudioSource audio;

    void Awake()
    {
        instance = this;
        audio = GetComponent<AudioSource>();
        source = GetComponent<AudioSource>();
    }

    public void playSound(int i)
    {
        source.PlayOneShot(sfx[i]);
        audio.pitch = Random.Range(0.9f, 1.1f);
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.P))
        {
            playSound(0);
        }
    }
}
