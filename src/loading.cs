/*
 * Fills loadingbar at 10 per second, shows it as a whole percent in loadingtext, and loads scene 3
 * at 100, about ten seconds from zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class loading : MonoBehaviour
{
    public float loadingbar;
    public Text loadingtext;
    public Text perent;
    public GameObject bar;
    public bool tap;
    public GameObject taptext;
	void Start () {
        tap = false;
	
	}

    void Update()
    {
        if (loadingbar < 100)
        {
            loadingbar += Time.deltaTime * 10;

        }

        if (loadingbar >= 100)
        {
			 loadingbar = 100;
            Application.LoadLevel(3);         


        }

        // The cast truncates, so 99.9 shows as 99%.
        loadingtext.text = (int)loadingbar + "%";

    }



}
