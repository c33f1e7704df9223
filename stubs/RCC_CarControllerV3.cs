// Stand-in for the Realistic Car Controller asset: only the speed that BaotWakes reads.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour {
	public float speed;
}
