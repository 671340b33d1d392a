/*
 * Lets the player collect disks by holding the left mouse button while the cursor ray hits a
 * "Disk"-tagged collider within 7 units. Each such hit destroys that disk, adds one to pagenumber
 * and sets what, so OnGUI draws "Disk n / 3". Update counts time down while what is set and hides
 * the label after 3 seconds. The first and third pickups load scene index 4.
 */
using UnityEngine;
using UnityEngine.UI;

public class DiskPickup : MonoBehaviour
{
    public int pagenumber;
    public GameObject sound;
    public bool what;
    public float time;


    private void Start()
    {
        // Needs an object tagged Soundtrack with an AudioSource, which the first pickup uses.
        sound = GameObject.FindGameObjectWithTag("Soundtrack");
        pagenumber = 0;
        what = false;
        time = 3f;
    }
    private void OnGUI()
    {
        if (what == true)
        {
            GUI.TextArea(new Rect(100, 100, 40, 40), " Disk " + pagenumber.ToString() + " / 3", 1024, "Label");
        }
    }

    // Update is called once per frame
    private void Update()
    {
        RaycastHit hit;
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if (what == true)
        {
            time -= Time.deltaTime;
        }
        // Resetting to 3 lets the next pickup show the label for a full 3 seconds.
        if (time <= 0)
        {
            what = false;
            time = 3f;
        }
        if (Physics.Raycast(ray, out hit, 7))
        {
            if (hit.collider.tag == "Disk")
            {
                if (Input.GetMouseButton(0))
                {
                    pagenumber = pagenumber + 1;
                    what = true;
                    Destroy(hit.collider.gameObject);
                    if (pagenumber == 1)
                    {
                        sound.GetComponent<AudioSource>().clip = Resources.Load<AudioClip>("Sound/pick");
                        sound.GetComponent<AudioSource>().Play();
                        Application.LoadLevel(4);
                    }
                    if (pagenumber == 3)
                    {
                        Application.LoadLevel(4);
                    }
                }
            }
        }
    }
}
