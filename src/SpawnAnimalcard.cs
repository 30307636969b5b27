/*
 * Cycles through twenty card prefabs while animalcardOn holds, spawning one every ten seconds at
 * this object's position and saving each spawned index under the "card" key.
 */
using UnityEngine;
using System.Collections;

public class SpawnAnimalcard : MonoBehaviour {

	public GameObject[] animalcards;
	private float Timer;
	public int size = 1;
	public bool animalcardOn = true;
	
	// Use this for initialization
	void Start () {
		Timer = Time.time + 10;
		StartCoroutine(animalcard());
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	IEnumerator animalcard () {
		while (animalcardOn) {
			for (int x=1; x < 21; x++ ) {
				if (Timer < Time.time) {
					// Index x - 1 runs from 0 to 19, so animalcards needs at least twenty entries.
					Instantiate(animalcards[x - 1],transform.position,transform.rotation);
					PlayerPrefs.SetInt ("card", x - 1);
				}
				yield return new WaitForSeconds (10);
			}
		}
	}
}
