/*
 * Opens a Google Play developer page in the browser when moroegame is called.
 */
using UnityEngine;

public class MOREGAME : MonoBehaviour
{
    public void moroegame()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }
}
