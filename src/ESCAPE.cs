/*
 * retry loads build scene 2 and exit loads scene 1, whatever argument is passed.
 */
using UnityEngine;

public class ESCAPE : MonoBehaviour {

    public void retry(int game)
    {
        Application.LoadLevel(2);  
    }

    public void exit(int main)
    {
        Application.LoadLevel(1);  
    }
}
