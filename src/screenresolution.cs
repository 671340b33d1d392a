using UnityEngine;

public class screenresolution : MonoBehaviour
{
    // Use this for initialization
    private void Start()
    {
        // Forces 1280×720 full-screen whenever this scene's object starts.
        Screen.SetResolution(1280, 720, true);
    }
}
