/*
 * Spawns water ring effects at a spawn point, more often while the attached car controller reports
 * positive speed and less often otherwise.
 */
using UnityEngine;

public class BaotWakes : MonoBehaviour
{

    float waterRingSpawnFrequency;

    public GameObject waterRingEffect;
    public GameObject spawnpos;

    public float waterRingFrequencySwim = 0.1f;
    public float waterRingFrequencyIdle = 0.8f;

    float timer;

	void Start ()
    {
	
	}
	
	void Update ()
    {
        WaterRingEffect();
	}

    void WaterRingEffect()
    {
        // A speed of zero or below uses the idle interval.
        if (gameObject.GetComponent<RCC_CarControllerV3>().speed > 0)
        {
            waterRingSpawnFrequency = waterRingFrequencySwim;
        }
        else
        {
            waterRingSpawnFrequency = waterRingFrequencyIdle;
        }

        timer += Time.deltaTime;

        // With the defaults, a ring appears about every 0.1 s while moving and every 0.8 s at
        // rest, and each ring is destroyed after one second.
        if (timer >= waterRingSpawnFrequency)
        {
            GameObject waterRing = Instantiate(waterRingEffect, spawnpos.transform.position, Quaternion.identity);
            Destroy(waterRing, 1f);
            timer = 0f;
        }

    }
}
