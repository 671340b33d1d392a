/*
 * At start, picks a random spawn point tagged DiskSapwn, spawns the first originle prefab there,
 * and adds a DiskPickup component to this object.
 */
using UnityEngine;

public class DiskManager : MonoBehaviour
{
    GameObject[] spawnliste;
    GameObject[] disks;
    public GameObject[] originle;

    // Use this for initialization
    void Start()
    {
        spawnliste = GameObject.FindGameObjectsWithTag("DiskSapwn");

        disks = new GameObject[1];

        for (int i = 0; i < disks.Length; i++)
        {
            int spawnIndex = Random.Range(0, spawnliste.Length);

            while (spawnliste[spawnIndex] == null)
                spawnIndex = Random.Range(0, spawnliste.Length);

            GameObject spawnPoint = spawnliste[spawnIndex];

            disks[i] = Instantiate(originle[i], spawnPoint.transform.position, spawnPoint.transform.rotation) as GameObject;
            // Nulling the used point makes the reroll loop above skip it for any later disk.
            spawnliste[spawnIndex] = null;

            gameObject.AddComponent<DiskPickup>();
        }
    }

}
