/*
 * ToEscape loads the scene at build index 5.
 */
using UnityEngine;

public class nexts : MonoBehaviour {

    public void ToEscape()
    {
        Application.LoadLevel(5);
    }
}
