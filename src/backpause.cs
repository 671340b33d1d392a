/*
 * Menu handlers that load a scene, quit, or switch between main and options panels, pausing time
 * while options show.
 */
using UnityEngine;

public class backpause : MonoBehaviour {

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
	
	public void OptionsMenu(bool clicked)
	{
		if (clicked) {			
			
			if (Input.GetKeyDown (KeyCode.Escape)) {}
			
			optionsMenu.gameObject.SetActive (clicked);
			mainMenu.gameObject.SetActive (false);
			
			Time.timeScale = 0;
			
		}
		else {
			if (Input.GetKeyDown (KeyCode.Escape)) {}
			
			optionsMenu.gameObject.SetActive(clicked);
			mainMenu.gameObject.SetActive(true);
			// Restoring 1 resumes normal time after the pause set above.
			Time.timeScale = 1;
			
		}
	}


}
