/*
 * Fires once, on the first frame the sibling Trigger reports something inside. Type 0 also raises
 * the stored coins-taken tally and spawns the coinTaken effect at this spot. Every type then
 * passes its type and value to WorldHelper.AddItem.
 */
using UnityEngine;

public class TriggerAddItem : MonoBehaviour
{

	private Trigger m_trigger;
	private bool m_Used=false;
	public int type;
	public GameObject coinTaken;
	public int value = 1;
	// Use this for initialization
	void Start ()
	{
		m_trigger=GetComponent<Trigger>();
	}
	
	// Update is called once per frame
	void Update () {
		if(m_Used)return;
		if(m_trigger.m_Inside)
		{
			m_Used=true;
			if(type==0)
			{
				PlayerPrefs.SetInt("TotalCoinsTaken",PlayerPrefs.GetInt("TotalCoinsTaken",0)+1);
				if(coinTaken)
				{
					GameObject obj=(GameObject)Instantiate(coinTaken);
					obj.transform.position=transform.position;
				}
			}
			WorldHelper.AddItem(type,value);
		}
	}
}
