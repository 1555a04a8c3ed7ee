using UnityEngine;

public class TriggerKillPlayer : MonoBehaviour
{
	public Trigger m_trigger;
	public GameObject DestroyObj;
	// Use this for initialization
	void Start ()
	{
		m_trigger=GetComponent<Trigger>();
		// Without an assigned target, the trigger destroys its own object.
		if(DestroyObj==null)
		DestroyObj=transform.gameObject;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(m_trigger.m_Inside)
		{
			// Only HittState 1 kills, but any contact destroys DestroyObj.
			if(m_trigger.HittState==1)
			WorldHelper.startLevel.KillPlayer();
			if(DestroyObj!=null)
			Destroy(DestroyObj);
		}
	}
}
