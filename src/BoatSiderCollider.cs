/*
 * Each frame, turns the side collider object on while this object's Rigidbody is kinematic and off
 * otherwise.
 */
using UnityEngine;

public class BoatSiderCollider : MonoBehaviour
{

    public GameObject sideColliders;

    void Start()
    {

    }

    void Update()
    {
        if (gameObject.GetComponent<Rigidbody>().isKinematic)
        {
            sideColliders.SetActive(true);
        }
        else
        {
            sideColliders.SetActive(false);
        }
    }
}
