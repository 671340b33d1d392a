/*
 * Pause menu handlers: load a scene, quit, or toggle between main and options panels while
 * freezing or resuming time.
 */
using UnityEngine;

public class PAUSE : MonoBehaviour {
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


			optionsMenu.gameObject.SetActive (clicked);
			mainMenu.gameObject.SetActive (false);

			// timeScale 0 halts physics and deltaTime-driven updates while options are open.
			Time.timeScale = 0;

		}


	
		else {
	      if (Application.platform == RuntimePlatform.Android) {
			if(Input.GetKeyDown(KeyCode.Escape))
				{}
		     }  
			
			optionsMenu.gameObject.SetActive(clicked);
			mainMenu.gameObject.SetActive(true);
			Time.timeScale = 1;
		
	}
}
}
