/*
 * Shows one tip, picked at random from the first size entries.
 */
using UnityEngine;

public class Tips : MonoBehaviour
{

    public GameObject[] Tip;
    private int No;
    public int size = 2;

	void Start () 
    {
        

        No = Random.Range(0, size);
        Tip[No].SetActive(true);
	}
}
