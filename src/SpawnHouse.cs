/*
 * A coroutine spawns random house prefabs in bursts, 0.4 to 0.6 s apart, then pauses 2 to 5 s, and
 * repeats while HouseOn holds.
 */
using UnityEngine;
using System.Collections;

public class SpawnHouse : MonoBehaviour 
{
    public GameObject[] House;
    public int size = 9;
    private int houseIndex = 8;

    public bool HouseOn = true;

	void Start () 
    {
        StartCoroutine(SpawnHouses());
	}
	
	void Update ()
    {
	
	}

    IEnumerator SpawnHouses()
    {
        while (HouseOn)
        {
            // The bound (3 to 7) is drawn again on every check, so the length of a burst varies.
            for (int x = 0; x < Random.Range(3, 8); x++)
            {
                houseIndex = Random.Range(0, size);
                Instantiate(House[houseIndex], transform.position, transform.rotation);
                yield return new WaitForSeconds(Random.Range(0.4f, 0.6f));
            }

            yield return new WaitForSeconds(Random.Range(2f, 5f));
        }
    }
}
