/*
 * Plays the menu scene's music and button sounds from AudioSources assigned in the Inspector,
 * gated by the player's saved settings in GameData. Awake registers the component as a static
 * instance that other scripts reach through GetInstance, so PlaySound, StopAllSounds and
 * SetMusicVolume all act on the one shared set of sources.
 */
using UnityEngine;

public class UISceneAudioControl : MonoBehaviour {

    public AudioSource MenuMusic;

    public AudioSource Button_Menu;
    public AudioSource Button_Back;
    public AudioSource Button_Pay;
    public AudioSource Button_AddCapacity;

    /// <summary>
    /// Overwritten by every Awake with no guard, so the most recently awakened copy is the one
    /// GetInstance returns; null before any Awake.
    /// </summary>
    private static UISceneAudioControl instance;

	/// <summary>
	/// MenuMusic must be assigned in the Inspector, because it is dereferenced here to make the
	/// music loop.
	/// </summary>
	void Awake () {
        instance = this;
        MenuMusic.loop = true;
	}

    public static UISceneAudioControl GetInstance()
    {
        return instance;
    }
	
	/// <summary>
	/// Only MenuMusic and the four Button_* values have cases; every other AudioType value leaves
	/// tempAudioSource null and nothing plays. A source that is already playing is not restarted.
	/// </summary>
	public void PlaySound(AudioType soundType)
    {
        bool isPlayed = false;
        AudioSource tempAudioSource = null;
        bool isMenuMusic = false;

        switch (soundType)
        {
            case AudioType.MenuMusic:
                if (MenuMusic.isPlaying == false)
                {
                    isPlayed = true;
                    tempAudioSource = MenuMusic;
                    isMenuMusic = true;
                }
                break;

            case AudioType.Button_Menu:
                if (Button_Menu.isPlaying == false)
                {
                    isPlayed = true;
                    tempAudioSource = Button_Menu;
                }               
                break;
            case AudioType.Button_Back:
                if (Button_Back.isPlaying == false)
                {
                    isPlayed = true;
                    tempAudioSource = Button_Back;
                }             
                break;
            case AudioType.Button_Pay:
                if (Button_Pay.isPlaying == false)
                {
                    isPlayed = true;
                    tempAudioSource = Button_Pay;
                }              
                break;
            case AudioType.Button_AddCapacity:
                if (Button_AddCapacity.isPlaying == false)
                {
                    isPlayed = true;
                    tempAudioSource = Button_AddCapacity;
                }         
                break;
        }

        if (isPlayed && tempAudioSource != null)
        {
            if (isMenuMusic) //Music SFX
            {
                // The music setting is read as a percentage: 60 gives volume 0.6, while 0 or below
                // leaves the music silent and unstarted.
                int tempNumber = GameData.ReadSettingMenuMusic();

                if (tempNumber > 0)
                {
                    tempAudioSource.volume = tempNumber / 100.0f;
                    tempAudioSource.Play();
                }
            }
            else  //other SFX
            {
                // Button sounds keep their own volume and only check the on/off SFX setting.
                if (GameData.ReadSettingSFX())
                {
                    tempAudioSource.Play();
                }
            }
        }
    }

    /// <summary>
    /// Stops the menu music only; button sources are left alone.
    /// </summary>
    public void StopAllSounds()
    {
        if (MenuMusic.isPlaying)
        {
            MenuMusic.Stop();
        }
    }

    /// <summary>
    /// Playing with 0 or less stops the music and sets volume 0; playing with 40 sets 0.4; stopped
    /// with 40 sets 0.4 and starts playback; stopped with 0 or less does nothing.
    /// </summary>
    public void SetMusicVolume(int currentNumber)
    {
        if (MenuMusic.isPlaying)
        {
            if (currentNumber <= 0)
            {
                MenuMusic.Stop();
                MenuMusic.volume = currentNumber / 100.0f;
            }
            else
            {
                MenuMusic.volume = currentNumber / 100.0f;
            }       
        }
        else
        {
            if (currentNumber > 0)
            {
                MenuMusic.volume = currentNumber / 100.0f;
                MenuMusic.Play();
            }
        }
    }
}
