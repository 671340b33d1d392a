/*
 * Loads scene 3 and restores timeScale to 1, undoing any pause.
 */
using UnityEngine;

public class RESTART : MonoBehaviour {
	public 	void ChangeToScence(int hospital){
		Application.LoadLevel(3);
		Time.timeScale = 1;
		}
}
