using UnityEngine;

/// <summary>
/// Plays the game's sound effects and its background music.
/// </summary>
public class SoundManager : MonoBehaviour
{
    public AudioSource EffectsSource, MusicSource;
    public AudioClip[] Buttons;
    public AudioClip[] BackgroundMusic;
    public AudioClip Placingsound, Spray, ErrorSound, SuccessSound, Sparkle, SwooshAir, ClothesFolding;
    public AudioClip DoorOpening, TrayOpening, WaterLever, WashingMachineRunning, SoapPouring;

    void Start()
    {
        // The first track plays from the start of the game.
        PlayBackGround(0);
    }

    public void PlayOneShots(AudioClip clip)
    {
        EffectsSource.PlayOneShot(clip);
    }

    public void PlayBackGround(int index)
    {
        MusicSource.clip = BackgroundMusic[index];
        MusicSource.Play();
    }

    public void StopBackgroundMusic()
    {
        MusicSource.Stop();
    }
}
