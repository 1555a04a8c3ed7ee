using UnityEngine;

public class TotalCoins : MonoBehaviour
{

	public tk2dTextMesh totalCoins;
	private KTimer timer;
	// Use this for initialization
	void Start ()
	{
		timer=new KTimer();
		timer.Start(2);
		totalCoins.text=""+ WorldHelper.GetTotalCoins();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Refreshes the shown total every 2 seconds instead of every frame.
		if (timer.Check ()) {
			timer.Start(2);
			totalCoins.text=""+ WorldHelper.GetTotalCoins();
		}
	}
}
