using UnityEngine;

public class LookingTarget : MonoBehaviour {
	public static LookingTarget _instance;
	public GameObject target;
	void Awake() {
		// Last instance to wake wins.
		_instance = this;
	}
	// Update is called once per frame
	void Update () {
		// No target leaves rotation unchanged.
		if (target!=null)
		{
			transform.LookAt (target.transform.position);
		}
			
	}
}
