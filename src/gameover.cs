/*
 * retry loads build scene 2 and main loads scene 1.
 */
using UnityEngine;

public class gameover : MonoBehaviour
{
    public void retry()
    {
        Application.LoadLevel(2);
    }

    public void main()
    {
        Application.LoadLevel(1);
    }
}
