/*
 * Adds to the run's distance in a static field every frame and uses that distance to set speeds
 * that other classes read. Update first advances the distance and then calls IncreaseDistance on
 * the Distance component of the assigned object. distanceTravel walks a chain of distance bands.
 * Each band writes travelSpeed, the AnimatedUVs scroll speed, the Obstacle speed and the PowerUp
 * speed, so obstacles and power-ups speed up as the run goes on. While PowerUp.Boost is true every
 * band is skipped, and the values written last stay in place.
 */
using UnityEngine;

public class RoadRunner : MonoBehaviour
{
    /// <summary>
    /// Distance reads this to show it, and Start sets it back to 0.
    /// </summary>
    public static float distanceTraveled;
    /// <summary>
    /// Steps use 50 until the first band writes 20 here, and every band writes 20.
    /// </summary>
    public static float travelSpeed = 50f;

    public GameObject Distance;


    void Start () 
    {
        // The static distance outlives the scene, so each run starts from 0 here.
        distanceTraveled = 0;
	}

    void Update()
    {
        distanceTravel();
        Distance.GetComponent<Distance>().IncreaseDistance();
    }

    /// <summary>
    /// The step uses the travelSpeed left by the previous call, so a band's values apply to
    /// movement one frame later.
    /// </summary>
    public static void distanceTravel()
    {
        // Example: at 20 per second and a 0.02 s frame, the distance grows by 0.4.
        distanceTraveled += Time.deltaTime * travelSpeed;

        // Each band includes its lower bound and excludes its upper one, so 499.9 falls here and
        // 500 falls in the next band.
        if (distanceTraveled < 500 && !PowerUp.Boost)
        {
            travelSpeed = 20;
            AnimatedUVs.speed = 3;
            // Obstacle speed climbs from 6 here to 21 in the last band. PowerUp speed starts two
            // above it, then stays one above, except between 800 and 1000 where both are 11.
            Obstacle.speed = 6;
            PowerUp.speed = 8;
        }

        else if (distanceTraveled >= 500 && distanceTraveled < 600 && !PowerUp.Boost)
        {
            travelSpeed = 20;
            AnimatedUVs.speed = 3;
            Obstacle.speed = 8;
            PowerUp.speed = 9;
        }

        else if (distanceTraveled >= 600 && distanceTraveled < 800 && !PowerUp.Boost)
        {
            travelSpeed = 20;
            AnimatedUVs.speed = 3;
            Obstacle.speed = 9;
            PowerUp.speed = 10;
        }

        else if (distanceTraveled >= 800 && distanceTraveled < 1000 && !PowerUp.Boost)
        {
            travelSpeed = 20;
            AnimatedUVs.speed = 3;
            Obstacle.speed = 11;
            PowerUp.speed = 11;
        }

        else if (distanceTraveled >= 1000 && distanceTraveled < 1200 && !PowerUp.Boost)
        {
            travelSpeed = 20;
            AnimatedUVs.speed = 3;
            Obstacle.speed = 11;
            PowerUp.speed = 12;
        }

        else if (distanceTraveled >= 1200 && distanceTraveled < 1300 && !PowerUp.Boost)
        {
            travelSpeed = 20;
            AnimatedUVs.speed = 3;
            Obstacle.speed = 12;
            PowerUp.speed = 13;
        }

        else if (distanceTraveled >= 1300 && distanceTraveled < 1500 && !PowerUp.Boost)
        {
            travelSpeed = 20;
            // From 1300 on, the texture scroll rises from 3 to 3.2.
            AnimatedUVs.speed = 3.2f;
            Obstacle.speed = 13;
            PowerUp.speed = 14;
        }

        else if (distanceTraveled >= 1500 && distanceTraveled < 1600 && !PowerUp.Boost)
        {
            travelSpeed = 20;
            AnimatedUVs.speed = 3.2f;
            Obstacle.speed = 14;
            PowerUp.speed = 15;
        }

        else if (distanceTraveled >= 1600 && distanceTraveled < 1700 && !PowerUp.Boost)
        {
            travelSpeed = 20;
            AnimatedUVs.speed = 3.2f;
            Obstacle.speed = 15;
            PowerUp.speed = 16;
        }

        else if (distanceTraveled >= 1700 && distanceTraveled < 1800 && !PowerUp.Boost)
        {
            travelSpeed = 20;
            AnimatedUVs.speed = 3.2f;
            Obstacle.speed = 16;
            PowerUp.speed = 17;
        }

        else if (distanceTraveled >= 1800 && distanceTraveled < 1900 && !PowerUp.Boost)
        {
            travelSpeed = 20;
            AnimatedUVs.speed = 3.2f;
            Obstacle.speed = 17;
            PowerUp.speed = 18;
        }


        else if (distanceTraveled >= 1900 && distanceTraveled < 2000 && !PowerUp.Boost)
        {
            travelSpeed = 20;
            AnimatedUVs.speed = 3.2f;
            Obstacle.speed = 18;
            PowerUp.speed = 19;
        }

        else if (distanceTraveled >= 2000 && distanceTraveled < 2200 && !PowerUp.Boost)
        {
            travelSpeed = 20;
            AnimatedUVs.speed = 3.2f;
            Obstacle.speed = 19;
            PowerUp.speed = 20;
        }

        else if (distanceTraveled >= 2200 && distanceTraveled < 2500 && !PowerUp.Boost)
        {
            travelSpeed = 20;
            AnimatedUVs.speed = 3.2f;
            Obstacle.speed = 20;
            PowerUp.speed = 21;
        }

        else if (distanceTraveled >= 2500 && !PowerUp.Boost)
        {
            travelSpeed = 20;
            AnimatedUVs.speed = 3.2f;
            Obstacle.speed = 21;
            PowerUp.speed = 22;
        }
    }
}
