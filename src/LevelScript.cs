/*
 * Level-select entry: Start hides this object's first child, and levelScript swaps the level panel
 * for the loading panel before loading the scene for the zero-based level number.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class LevelScript : MonoBehaviour
{

    public int mLevel;
    public GameObject PanelLevel;
    public GameObject PanelLoad;
    // Use this for initialization
    void Start()
    {
        transform.GetChild(0).gameObject.SetActive(false);
    }


    public void levelScript(int currentLevel)
    {
        PanelLevel.SetActive(false);
        PanelLoad.SetActive(true);
        // Scene names are one-based, so currentLevel 0 loads 'c1h1'.
        SceneManager.LoadScene("c1h"+(currentLevel+1));
       
    }

    void LoadLevel(int currentLevel)
    {
        SceneManager.LoadScene("c1h"+ (currentLevel+1));
    }

}
