/*
 * Collectible card. When an object tagged Player enters its trigger, the card removes itself,
 * spawns an effect, and updates the shared score, respawn and saved-flag state.
 */
using UnityEngine;

public class pickupcard : MonoBehaviour {

	public static bool cardcc = false;
	public GameObject FXToSpawn;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTriggerEnter (Collider collision)
	{
		if(collision.gameObject.tag == "Player")
		{			
			// Destroy takes effect at the end of the frame, so the lines below can still read this
			// object's position and tag.
			Destroy (this.gameObject);
			Instantiate(FXToSpawn, this.gameObject.transform.position, Quaternion.identity);			
			Debug.Log(gameObject.tag);				
			Score.cardcounter++;
			cardcc = true;
			Score.ItemsCollected.Add(this.gameObject.tag);
			Respawn.x--;			
			if(PlayerPrefs.GetInt("card") == 1)
			{		    
				PlayerPrefs.SetInt("monkey", 1);
				PlayerPrefs.SetInt("card", 0);			
			}	
		}		
	}
}
