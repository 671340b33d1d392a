/*
 * Applies the isPaused flag every frame: true sets timeScale 0 and shows pausePanel, false sets it
 * back to 1 and hides it; SwithPause flips the flag.
 */
using UnityEngine;

public class UI : MonoBehaviour
{

    public GameObject pausePanel;
    public bool isPaused;

    // Use this for initialization
    void Start()
    {
        isPaused = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Because this runs every frame, isPaused overrides timeScale set by other scripts.
        if (isPaused == true)
        {
            PauseGame(true);
        }
        else
        {
            PauseGame(false);
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
        }
    }
    void PauseGame(bool state)
    {

        if (state)
            Time.timeScale = 0;
        else
            Time.timeScale = 1;

        pausePanel.SetActive(state);
    }

    public void SwithPause()
    {
        if (isPaused == true)
        {
            isPaused = false;
        }
        else
        {
            isPaused = true;
        }

    }
}
