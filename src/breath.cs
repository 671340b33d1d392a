/*
 * Plays Sound on this object's AudioSource whenever any collider, tagged Player or not, enters its
 * trigger.
 */
using UnityEngine;


public class breath : MonoBehaviour
{
    public AudioClip Sound;

    void OnTriggerEnter(Collider collider)
    {


        if (collider.gameObject.tag == "Player")
        {
        }
        // Requires an AudioSource on this object.
        GetComponent<AudioSource>().clip = Sound;
        GetComponent<AudioSource>().Play();
     
    }
    void OnTriggerExit(Collider collider)
    {

        if (collider.gameObject.tag == "Player")
        {
        }


    }
}
