using UnityEngine;

public class animalcard : MonoBehaviour {

	public static float speed = 8.0f;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Moves the card along its local negative z at speed units per second, so a 0.05 s frame
		// moves it 0.4 units.
		transform.Translate(0,0, -(Time.deltaTime * speed));
		
		// Once the card passes world x = -30 it is destroyed.
		if(transform.position.x < (-30)){
			Destroy(gameObject);
		}
	}
}
