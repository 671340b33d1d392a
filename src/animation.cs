/*
 * Plays the attack clip when any collider enters this trigger and walk when one exits.
 */
using UnityEngine;

public class animation : MonoBehaviour
{

    void OnTriggerEnter(Collider other)
    {
        GetComponent<Animation>().Play("attack");
     
    }
    void OnTriggerExit(Collider other)
    {
        GetComponent<Animation>().Play("walk");
        
    }
}
