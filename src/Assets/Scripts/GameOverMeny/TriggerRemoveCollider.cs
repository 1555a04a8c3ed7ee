using UnityEngine;
using System.Collections.Generic;

public class TriggerRemoveCollider : MonoBehaviour
{
	public Trigger m_trigger;
	private bool m_Used=false;
	public List<EdgeCollider2D> colliders;
	public bool SetOn;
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
			// SetOn true enables and false disables every listed collider, once only.
			for(int i=0;i<colliders.Count;i++)
			{
				colliders[i].enabled=SetOn;
			}
		}
	}
}
