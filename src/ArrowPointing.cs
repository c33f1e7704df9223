/*
 * Moves the object down at one unit per second during its first second of updates, then leaves it
 * still.
 */
using UnityEngine;

public class ArrowPointing : MonoBehaviour {
    float  timer;
    bool flag = true;

	void Start () {
	
	}

    void Update()
    {
        timer = timer + Time.deltaTime;
        if (timer < 1)
        {
            transform.Translate(Vector3.down * Time.deltaTime);
        }
    }

}
