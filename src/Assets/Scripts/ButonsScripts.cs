/*
 * Switches between a main menu panel and a how-to-play panel so that one shows while the other
 * hides, and starts or quits the game.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ButonsScripts : MonoBehaviour
{
    public GameObject menu;
    public GameObject how;
    void Start()
    {
        how.gameObject.SetActive(false);
        menu.gameObject.SetActive(true);
    }

    void Update()
    {
        
    }
    public void StartGame()
    {
        // Loads by build index, so the scene order in build settings decides what starts.
        SceneManager.LoadScene(1);
    }
    public void Cikis()
    {
        Application.Quit();
    }
    public void how2play()
    {
        how.gameObject.SetActive(true);
        menu.gameObject.SetActive(false);
    }
    public void backbtn()
    {
        how.gameObject.SetActive(false);
        menu.gameObject.SetActive(true);
    }
}
