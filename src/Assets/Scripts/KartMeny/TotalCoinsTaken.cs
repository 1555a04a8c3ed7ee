using UnityEngine;

public class TotalCoinsTaken : MonoBehaviour
{
	public tk2dTextMesh text;
	// Use this for initialization
	void Start ()
	{
		// Read once on start; a missing key shows 0.
		text.text=PlayerPrefs.GetInt("TotalCoinsTaken",0).ToString();
	}
}
