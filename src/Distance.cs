/*
 * Shows the shared distance travelled, cut to whole metres, on a label every frame.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Distance : MonoBehaviour 
{

    public UILabel distance;

	void Update () 
    {
        distance.text = " " + (int)RoadRunner.distanceTraveled + " m";
	}

    public void IncreaseDistance() { }
}
