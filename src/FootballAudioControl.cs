/*
 * Plays match sounds from eight public AudioSource fields. Awake stores the instance in a static
 * field that GetInstance returns, so callers reach it only after Awake has run. PlaySound maps an
 * AudioType to its source and plays it only when SFX is on and that source is idle.
 */
using UnityEngine;

/// <summary>
/// Match-scene audio: crowd, ball and whistle sounds, gated by the SFX setting. A request is
/// ignored while the same source is still playing.
/// </summary>
public class FootballAudioControl : MonoBehaviour
{
    public AudioSource Acclaim_Regretful;
    public AudioSource Acclaim_Audience;
    public AudioSource Acclaim_GetGoal;
    public AudioSource Acclaim_WinGame;
    public AudioSource Ball_Shoot;
    public AudioSource Ball_Touch;
    public AudioSource Whistle_Long;
    public AudioSource Whistle_Shoot;

    private static FootballAudioControl instance;

    void Awake()
    {
        // The last instance to wake replaces any earlier one; before any Awake, GetInstance
        // returns null.
        instance = this;
        // Once started, the looping crowd keeps isPlaying true, so later Acclaim_Audience requests
        // do nothing.
        Acclaim_Audience.loop = true;
    }

    public static FootballAudioControl GetInstance()
    {
        return instance;
    }

    /// <summary>Types with no case here, such as the menu sounds, are ignored.</summary>
    public void PlaySound(AudioType soundType)
    {
        AudioSource tempAudioSource = null;
        // An unmatched type leaves tempAudioSource null, so nothing plays.
        switch (soundType)
        {
            case AudioType.Acclaim_Regretful:
                tempAudioSource = Acclaim_Regretful;
                break;
            case AudioType.Acclaim_Audience:
                tempAudioSource = Acclaim_Audience;
                break;
            case AudioType.Acclaim_GetGoal:
                tempAudioSource = Acclaim_GetGoal;
                break;
            case AudioType.Acclaim_WinGame:
                tempAudioSource = Acclaim_WinGame;
                break;
            case AudioType.Ball_Shoot:
                tempAudioSource = Ball_Shoot;
                break;
            case AudioType.Ball_Touch:
                tempAudioSource = Ball_Touch;
                break;
            case AudioType.Whistle_Long:
                tempAudioSource = Whistle_Long;
                break;
            case AudioType.Whistle_Shoot:
                tempAudioSource = Whistle_Shoot;
                break;
        }

        // A repeat request mid-sound is dropped rather than restarting it.
        if (tempAudioSource != null && !tempAudioSource.isPlaying && GameData.ReadSettingSFX())
        {
            tempAudioSource.Play();
        }
    }
}
