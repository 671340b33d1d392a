/*
 * Quits the application coolDown seconds after Escape is pressed, and canexit stops repeat presses
 * from scheduling more quits.
 */
using UnityEngine;

public class realexit : MonoBehaviour
{
    private bool canexit = true;
    public float coolDown = 1.0f;

    // Update is called once per frame
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && canexit)
        {
            canexit = false;
            // Invoke finds CooledDown by its name, so renaming that method stops the quit.
            Invoke("CooledDown", coolDown);
        }
    }

    private void CooledDown()
    {
        canexit = true;
        Application.Quit();
    }
}
