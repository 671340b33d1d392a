/*
 * At start, caches its own transform, the Player-tagged object's transform and its NavMeshAgent.
 */
using UnityEngine;

public class MonsterCtrl : MonoBehaviour
{

    Transform monsterTr;
    Transform playerTr;
    NavMeshAgent nvAgent;
    public float traceDist = 10.0f;

	void Start ()
	{
        monsterTr = GetComponent<Transform>();
        // Fails if no Player-tagged object exists.
        playerTr = GameObject.FindWithTag("Player").GetComponent<Transform>();
        nvAgent = this.gameObject.GetComponent<NavMeshAgent>(); 
	}

}
