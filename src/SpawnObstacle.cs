/*
 * Runs an endless coroutine that draws a random index into Obstacles, spawns that prefab at this
 * object's position, and waits a delay derived from StandardTime. Update retunes StandardTime and
 * Size every frame from RoadRunner.distanceTraveled and PowerUp.Boost, so each new draw uses the
 * current pacing. Two counters kept across iterations cap runs of indices 0–3 and gate indices
 * 8–10.
 */
using UnityEngine;
using System.Collections;

public class SpawnObstacle : MonoBehaviour
{

    public GameObject[] Obstacles;
    /// <summary>
    /// Counts consecutive spawns from indices 0–3. Once it reaches 3, those draws spawn nothing
    /// until an index in 4–10 resets it.
    /// </summary>
    private int SpawnCoinSize;
    /// <summary>
    /// Counts spawns since the last spawn from indices 8–10. That range spawns only when this
    /// exceeds 7, and the spawn resets it to 0.
    /// </summary>
    private int PowerSpawnRate;
    public bool OnObstacle = true;
    /// <summary>
    /// Exclusive upper bound for the random index, so Obstacles needs at least Size entries. Update
    /// sets it to 10 or 24.
    /// </summary>
    public int Size = 2;



    private float nextTime = 2f;
    /// <summary>
    /// Base delay in seconds; each branch adds or subtracts an offset. For example, 1.2 - 0.8 gives
    /// a 0.4 s wait.
    /// </summary>
    private float StandardTime = 2f;
    private int obstacleIndex = 1;

    void Start()
    {
        StartCoroutine(SpawnObstacles());
    }

    void FixedUpdate()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // From 2500 on without Boost, no branch matches, so the previous StandardTime and Size
        // stay in force.
        if (RoadRunner.distanceTraveled < 500 && !PowerUp.Boost)
        {
            StandardTime = 1.4f;
            Size = 10;
        }
        else if (RoadRunner.distanceTraveled >= 500 && RoadRunner.distanceTraveled < 1000 && !PowerUp.Boost)
        {
            StandardTime = 1.2f;
            Size = 10; 
        }
        else if (RoadRunner.distanceTraveled >= 1000 && RoadRunner.distanceTraveled < 1500 && !PowerUp.Boost)
        {
            StandardTime = 1.6f;
            Size = 24;

        }
        else if (RoadRunner.distanceTraveled >= 1500 && RoadRunner.distanceTraveled < 2000 && !PowerUp.Boost)
        {
            StandardTime = 1.4f;
            Size = 24;
        }
        else if (RoadRunner.distanceTraveled >= 2000 && RoadRunner.distanceTraveled < 2500 && !PowerUp.Boost)
        {
            StandardTime = 1.2f;
            Size = 24;
        }
        else if (PowerUp.Boost){
            StandardTime = 1.2f;
            Size = 24;
        }
    }

    IEnumerator SpawnObstacles()
    {

        // Checked once per draw, so clearing OnObstacle stops spawning after the current wait
        // ends.
        while (OnObstacle)
        {
            // The range excludes Size. With Size 10, only indices 0–9 are drawn, so indices 11 and
            // up need Size 24.
            obstacleIndex = Random.Range(0, Size);


            if (obstacleIndex < 4)
            {
                PowerSpawnRate += 1;

                // When this is false, nothing spawns and no wait occurs, so the next index is
                // drawn in the same frame.
                if (SpawnCoinSize < 3)
                {
                    Instantiate(Obstacles[obstacleIndex], transform.position, Quaternion.identity);

                    nextTime = StandardTime + 0.3f;
                    yield return new WaitForSeconds(nextTime);
                    SpawnCoinSize += 1;
                }
                

            }

            else if (obstacleIndex >= 4 && obstacleIndex < 8)
            {
                PowerSpawnRate += 1;
                SpawnCoinSize = 0;
                Instantiate(Obstacles[obstacleIndex], transform.position, Quaternion.identity);
                nextTime = StandardTime + 1f;
                yield return new WaitForSeconds(nextTime);
            }

            else if (obstacleIndex >= 8 && obstacleIndex < 11)
            {
                SpawnCoinSize = 0;
                if (PowerSpawnRate > 7)
                {
                    // This prefab is placed 2 units above the spawner.
                    Instantiate(Obstacles[obstacleIndex], new Vector3(transform.position.x, transform.position.y + 2f, transform.position.z), Quaternion.identity);
                    nextTime = StandardTime - 0.6f;
                    yield return new WaitForSeconds(nextTime);
                    PowerSpawnRate = 0;
                }
            }

            else if (obstacleIndex >= 11 && obstacleIndex < 18)
            {
                Instantiate(Obstacles[obstacleIndex], transform.position, Quaternion.identity); 
                nextTime = StandardTime - 0.8f;
                yield return new WaitForSeconds(nextTime);
                // Random.Range excludes 8, so there are 5 to 7 follow-ups. Each comes from 11–17
                // and adds to PowerSpawnRate.
                int followUps = Random.Range(5, 8);

                for (int i = 0; i < followUps; i++) {
                    obstacleIndex = Random.Range(11, 18);
                    Instantiate(Obstacles[obstacleIndex], transform.position, Quaternion.identity);
                    nextTime = StandardTime - 0.8f;
                    PowerSpawnRate += 1;
                    yield return new WaitForSeconds(nextTime); 
                
                }
                
            }

            else if (obstacleIndex >= 18 && obstacleIndex < 21)
            {
                Instantiate(Obstacles[obstacleIndex], transform.position, Quaternion.identity);
                nextTime = StandardTime - 0.5f;

                yield return new WaitForSeconds(nextTime);
            }

            else if (obstacleIndex >= 21 && obstacleIndex < 25)
            {
                Instantiate(Obstacles[obstacleIndex], transform.position, Quaternion.identity);
                nextTime = StandardTime - 0.5f;
                yield return new WaitForSeconds(nextTime);
            }
        }
    }
}
