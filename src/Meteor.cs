/*
 * Spawns the meteor prefab here when a countdown ends, then restarts the countdown at a random 6
 * to 20 seconds.
 */
using UnityEngine;

public class Meteor : MonoBehaviour 
{

    public GameObject MeteorRain;
    public float spawnTime = 2f;

	void Start () 
    {

	}
	
	void Update () 
    {
        spawnTime -= Time.deltaTime;


        if (spawnTime <= 0)
        {
            Instantiate(MeteorRain, transform.position, Quaternion.identity);
            spawnTime = Random.Range(6f, 20f);
        }
	}
}
