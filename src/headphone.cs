/*
 * Adds elapsed seconds to loadingbar and loads scene 2 once it reaches 6, clamping it there.
 */
using UnityEngine;

public class headphone : MonoBehaviour
{


    public float loadingbar;

    void Update()
    {
        if (loadingbar < 6)
        {
            loadingbar += Time.deltaTime * 1;
        }

        if (loadingbar >= 6)
        {
            loadingbar = 6;
            Application.LoadLevel(2);

        }
    }





}
