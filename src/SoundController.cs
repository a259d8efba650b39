/*
 * Mutes or unmutes all game audio through AudioListener.pause and keeps the choice in the 'sound'
 * PlayerPrefs string, which Start reads to set the pause and show the matching button.
 */
using UnityEngine;

public class SoundController : MonoBehaviour
{
    public bool muted = false;
    string sound;
    public GameObject SoundOnButton;
    public GameObject SoundOffButton;

    // Use this for initialization
    void Start()
    {
        // A missing key defaults to 'enabled'; any stored value other than 'enabled' mutes.
        if (PlayerPrefs.GetString("sound", "enabled").Equals("enabled"))
        {
            AudioListener.pause = false;
            SoundOffButton.SetActive(false);
            SoundOnButton.SetActive(true);
        }
        else
        {
            AudioListener.pause = true;
            SoundOffButton.SetActive(true);
            SoundOnButton.SetActive(false);
        }

    }

    // Update is called once per frame
    void Update()
    {

    }



    public void SoundOn()
    {

        // Only the preference and pause change here; the on and off buttons are switched only in
        // Start.
        AudioListener.pause = false;
        PlayerPrefs.SetString("sound", "enabled");
    }

    public void SoundOff()
    {

        AudioListener.pause = true;
        PlayerPrefs.SetString("sound", "disabled");
    }
}
