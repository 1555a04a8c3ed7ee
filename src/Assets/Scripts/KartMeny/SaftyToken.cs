/*
 * Panel read in LateUpdate. Restart restarts the level through WorldHelper.startLevel and hides
 * the panel, the safety button only hides it, and buy-more opens the shop. Meanwhile it shows a
 * countdown from 25, cut to whole numbers.
 */
using UnityEngine;

public class SaftyToken : MonoBehaviour
{
	public tk2dTextMesh saftyTokens;
	public KButton SaftyButton;
	public KButton Restart;
	public KButton BuyMoreTokens;
	public GameObject OpenShop;
	// Use this for initialization
	private float counter=25f;
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void LateUpdate ()
	{
		if(Restart.State==StateButton.Pressed)
		{
			WorldHelper.startLevel.Restart();
			gameObject.SetActive(false);
		}
		if(SaftyButton.State==StateButton.Pressed)
		{
			Debug.Log ("Safty");
			gameObject.SetActive(false);
		}
		if(BuyMoreTokens.State==StateButton.Pressed)
		{
			OpenShop.SetActive(true);
			Debug.Log ("Buy More");
		}

			saftyTokens.text=""+(int)counter;
			counter-=Time.deltaTime;
		
	}
}
