// Stand-ins for the three NGUI scripts that the game's scenes use, not NGUI itself: a label that
// holds its text, and the two button scripts that pass a click on.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

/// <summary>On a click, sends functionName to target.</summary>
public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	void OnClick()
	{
		target.SendMessage(functionName);
	}
}

/// <summary>On a click, shows or hides target.</summary>
public class UIButtonActivate : MonoBehaviour
{
	public GameObject target;
	public bool state = true;

	void OnClick()
	{
		target.SetActive(state);
	}
}
