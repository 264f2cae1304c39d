/*
 * Registers its object as GameStatus.God so that planet and player scripts can reach these clips.
 * Each clip plays as a one-shot on the AudioSource, so sounds can overlap.
 */
using UnityEngine;

public class AudioCrush : MonoBehaviour {
    public AudioClip[] crush;
    public AudioClip die;
    public AudioClip warming;
    public AudioClip happy;
    
	void Start () {
        GameStatus.God = this.gameObject;
	}

	void Update () {
        
	}

    public void PlayCrushAudio(int combo)
    {
        // combo must be at least 1: combo 1 plays the first clip, and larger combos clamp to the
        // last one.
        this.gameObject.GetComponent<AudioSource>().PlayOneShot(crush[Mathf.Min(combo, crush.Length)-1]);
    }

    public void PlayWarmingAudio()
    {
        this.gameObject.GetComponent<AudioSource>().PlayOneShot(warming);
    }

    public void PlayDieAudio()
    {
        this.gameObject.GetComponent<AudioSource>().PlayOneShot(die);
    }

    public void PlayHappyAudio()
    {
        this.gameObject.GetComponent<AudioSource>().PlayOneShot(happy);
    }

}
