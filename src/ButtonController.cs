/*
 * Handles the golf scenes' UI buttons. Pause and Resume set Time.timeScale, other buttons reload
 * or switch scenes, and lobby, character, music and level-completion choices are saved in
 * PlayerPrefs. Start plays or stops the attached AudioSource from the saved music setting. Static
 * fields outlive scene reloads, so LeageModeRestart can set a flag that the reloaded scene's
 * instance reads in Start to schedule the HealthSystem invulnerability call.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class ButtonController : MonoBehaviour {

    private int buttonNumber;
    private int sceneIndexNumber;

    public GameObject SoundOn;

    public GameObject SoundOFf;
    private AudioSource music;

    protected static ButtonController _instance;
    private static int count = 0;
    // Set by LeageModeRestart, so the reloaded scene's instance makes the new ball invulnerable.
    private static bool leagueRestarted;

    /// <summary>
    /// Finds the first ButtonController in the loaded scenes on first use and caches it; after a
    /// reload the destroyed cached object compares equal to null, so the search runs again.
    /// </summary>
    public static ButtonController Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(ButtonController)) as ButtonController;
            }
            return _instance;
        }
    }

    // Use this for initialization

    void Start () {
        
      

        music = GetComponent<AudioSource>();
        // 1 means music on and 2 means off; an unset key reads as 0 and matches neither branch,
        // leaving the AudioSource and both buttons as the scene set them.
        if (PlayerPrefs.GetInt("BackgroundMusic") == 1)
        {
            music.Play();
            SoundOn.SetActive(true);
            SoundOFf.SetActive(false);
        }
        if (PlayerPrefs.GetInt("BackgroundMusic") == 2)
        {
            music.Stop();
            SoundOFf.SetActive(true);
            SoundOn.SetActive(false);
        }
        if (leagueRestarted)
        {
            leagueRestarted = false;
            // Runs one second after the reloaded scene starts. HealthSystem.Instance must exist by then.
            Invoke("Callinvulnerable", 1f);
        }
    }

    // Update is called once per frame
    void Update () {
		
	}
	//Buttons OnClick
	public void Pause()
	{
		Time.timeScale = 0;
	}
	public void Resume()
	{
		Time.timeScale = 1;
	}

	public void Restart()
	{
		Application.LoadLevel (Application.loadedLevel);
	}

   
    public void LeageModeRestart()
    {
        // Static, so it keeps counting across the reload and is reset only by MainMenuButton.
        count++;
        leagueRestarted = true;
        Application.LoadLevel(Application.loadedLevel);
    }

    void Callinvulnerable()
    {
        HealthSystem.Instance.MakeTrueinvulnerable();
    }
    public void QuitGame()
    {

         Application.Quit();

    }

    public void NextHole(string sceneName)
    {
        // The load finishes in a later frame, so the key below still uses the current scene's
        // index, e.g. 'Level3' when leaving build index 3.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        PlayerPrefs.SetInt("Level" + Application.loadedLevel, 1);
    }
    public void ChangeScene(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
    }
    //Sound On and Sound Off
    public void EnableAudioListner()
    {
        music.Play();
        PlayerPrefs.SetInt("BackgroundMusic", 1);
    }

    public void DisableAudioListner()
    {
        music.Stop();
        PlayerPrefs.SetInt("BackgroundMusic", 2);
    }

    public void MoreGames()
    {

    }

    public void RateUs()
    {

    }

    public void Play()
    {
        SceneManager.LoadScene("c1h1");
    }

    public void MainMenuButton()
    {
        count = 0;
        Debug.Log("main menu count"+ count);
        SceneManager.LoadScene("MainMenu");
    }

    public void lobbybutton(int buttonNum)
    {
      
        buttonNumber = buttonNum;
        Debug.Log("Number Clicked" + buttonNumber);

        PlayerPrefs.SetInt("Lobby", buttonNumber);
        Debug.Log(PlayerPrefs.GetInt("Lobby"));
        
    }

    public void CharacterSElection(int playernumber)
    {
        PlayerPrefs.SetInt("CharacterNumber", playernumber);
        Debug.Log("characternumber" + PlayerPrefs.GetInt("CharacterNumber"));
    }


}
