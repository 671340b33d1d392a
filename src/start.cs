/*
 * Always loads scene index 2, whatever value hospital holds.
 */
using UnityEngine;

public class start : MonoBehaviour
{
    public void ChangeToScence(int hospital)
    {
        Application.LoadLevel(2);
    }
}
