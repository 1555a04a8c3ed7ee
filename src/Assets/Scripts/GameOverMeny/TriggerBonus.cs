using UnityEngine;

public class TriggerBonus : MonoBehaviour
{
	private Trigger m_trigger;
	private bool m_Used;
	public int type;
	public float value=1;
	public float time=3;
	// Use this for initialization
	private void Start ()
	{
		m_trigger = GetComponent<Trigger> ();
	}
	
	// Update is called once per frame
	private void Update ()
	{
		if (m_Used)
			return;
		if (m_trigger.m_Inside) {
			// Set first, so the bonus is granted once rather than every frame inside.
			m_Used = true;
			WorldHelper.player.AddBonus (type, value, time);
		}
	}
}
