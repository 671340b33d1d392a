using UnityEngine;

public class time : MonoBehaviour
{
    // Use this for initialization
    private void Start()
    {
        // Restores normal game speed when this object's scene starts.
        Time.timeScale = 1f;
    }
}
