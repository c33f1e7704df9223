/*
 * Walks a NavMeshAgent round four waypoints in a loop: Start sends it to a random one, and Update,
 * once within one unit of that waypoint, moves on to the next index, wrapping from 3 back to 0.
 */
using UnityEngine;
using UnityEngine.AI;
public class EnemyAI : MonoBehaviour
{
    NavMeshAgent agent;
     public GameObject[] target;

    int currentTarget;
    void Start()
    {
        agent = GetComponent <NavMeshAgent >();
        // Integer Random.Range excludes the upper bound, giving 0 to 3, so target needs at least
        // four entries.
        currentTarget = Random.Range(0,4);
        agent.SetDestination(target[currentTarget].transform.position);
        Debug.Log(currentTarget);
    }

   void Update ()
   {
       float distance = Vector3.Distance(target[currentTarget].transform.position,gameObject.transform.position);
       if (distance <1)
       {
           Debug.Log(distance);
           if (currentTarget<3)
           {
               currentTarget++;

               agent.SetDestination(target[currentTarget].transform.position);
               Debug.Log(currentTarget);
           }
           else if (currentTarget==3)
           {
               currentTarget =0;

               agent.SetDestination(target[currentTarget].transform.position);
               Debug.Log(currentTarget);
           }

       }
   }
}
