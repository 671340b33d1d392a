/*
 * Each Escape press flips a flag and shows or hides the menu to match.
 */
using UnityEngine;

public class BACKQUIT : MonoBehaviour {

	public GameObject menu;
	private bool isShowing;

    void Update()
    {
        if (Input.GetKeyDown("escape"))
        {
            isShowing = !isShowing;
            menu.SetActive(isShowing);
        }
    }
}
