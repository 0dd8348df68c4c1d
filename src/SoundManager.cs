/*
 * Plays the game's sound effects and background tracks through the AudioSource on its GameObject.
 */
using UnityEngine;

public class SoundManager : Singleton<SoundManager>
{
    public AudioClip[] Buttons;
    public AudioClip Tap;
    public AudioClip CoinCollect;
    public AudioClip itemTrashed;
    public AudioClip sparkle;
    public AudioClip LevelCompleted;
    public AudioClip[] BackGrounds;

    public void PlayOneShots(AudioClip clip)
    {
        GetComponent<AudioSource>().PlayOneShot(clip);
    }

    public void PlayBackGround(int index)
    {
        GetComponent<AudioSource>().clip = BackGrounds[index];
        GetComponent<AudioSource>().Play();
    }
}
