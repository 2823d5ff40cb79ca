/*
 * Starts audio on its own GameObject, locks and hides the cursor, and runs a pause panel: Escape
 * shows it and frees the cursor, continue hides it and relocks, and a sub-panel toggles
 * separately.
 */
using UnityEngine;

public class _music : MonoBehaviour
{
    public GameObject how;
    public GameObject how2;
    public AudioSource audioSource;
    void Start()
    {
        // Replaces any AudioSource assigned in the inspector with the one on this object.
        audioSource = GetComponent<AudioSource>();
        audioSource.Play();
        Cursor.lockState = CursorLockMode.Locked;
        Cursor.visible = false;
        how.SetActive(false);
        how2.SetActive(false);
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            pause();
            Cursor.lockState = CursorLockMode.None;
            Cursor.visible = true;
        }
    }

    public void pause()
    {
        how.SetActive(true);
    }
    public void how2play()
    {
        how2.gameObject.SetActive(true);
    }
    public void backbtn()
    {
        how2.gameObject.SetActive(false);
    }
    public void Cikis()
    {
        Application.Quit();
    }
    public void continuebtn()
    {
        how.gameObject.SetActive(false);
        Cursor.lockState = CursorLockMode.Locked;
        Cursor.visible = false;
    }
}
