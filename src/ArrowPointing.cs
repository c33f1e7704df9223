using UnityEngine;

public class ArrowPointing : MonoBehaviour {
    float  pt;
    bool flag = true;

	void Start () {
	
	}

    void Update()
    {
        pt = pt + Time.deltaTime;
        if (pt < 1)
        {
            transform.Translate(Vector3.down * Time.deltaTime);
        }
    }

}
