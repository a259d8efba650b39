/*
 * On any 2D trigger entry, plays the hole sound and, 0.1 seconds later, shows the completion panel
 * and particles, sets Time.timeScale back to 1 and stores 1 under 'Level' plus the build index,
 * the key NextHole also writes.
 */
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine;

public class GameControllerScript : MonoBehaviour {

    public GameObject HoleCompletePanel;
    public bool LevelComplete = false;
    public GameObject HoleCompleteParticleSys;
    public AudioSource SoundBallHoleEnter;


    // Use this for initialization
    void Start () {
        // Replaces any AudioSource assigned in the Inspector with the one on this object.
        SoundBallHoleEnter = GetComponent<AudioSource>();
    }

    public void HoleComplete()
    {
        HoleCompleteParticleSys.SetActive(true);
        HoleCompletePanel.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("Level" + Application.loadedLevel, 1);
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        LevelComplete = true;
        SoundBallHoleEnter.Play();
        if (LevelComplete == true)
        {
            Invoke("HoleComplete", 0.1f);
        }
    }
}
