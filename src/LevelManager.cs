/*
 * Menu handlers that load a scene by name, quit the application, and swap between the main and
 * options menus.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour
{

    public Transform mainMenu;
    public Transform optionsMenu;
	public void LoadScene(string name)
	{
		Application.LoadLevel(name);
	}
	public void QuitGame()
	{
		Application.Quit ();
	}
  
    /// <summary>
    /// true shows options and hides main; false does the reverse.
    /// </summary>
    public void OptionsMenu(bool clicked)
    {
        if (clicked)
        {
            optionsMenu.gameObject.SetActive(clicked);
            mainMenu.gameObject.SetActive(false);

        }
        else
        {
            optionsMenu.gameObject.SetActive(clicked);
            mainMenu.gameObject.SetActive(true);
        }
    }
}
