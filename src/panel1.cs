using UnityEngine;

/// <summary>
/// Has no behaviour of its own.
/// </summary>
public class panel1 : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
