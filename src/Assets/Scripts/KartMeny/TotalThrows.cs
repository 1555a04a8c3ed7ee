using UnityEngine;

public class TotalThrows : MonoBehaviour
{
	public tk2dTextMesh text;
	// Use this for initialization
	void Start ()
	{
		// Read once on start; a missing key shows 0.
		text.text=PlayerPrefs.GetInt("TotalThrows",0).ToString();
	}
}
