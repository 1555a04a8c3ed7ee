/*
 * While the Trigger reports something inside, adds ChangeValue to the player's speed. With
 * OneChange this happens once in total; otherwise it is scaled by frame time every frame, so
 * ChangeValue acts as a per-second rate.
 */
using UnityEngine;

public class TriggerChangeSpeedOfPlayer : MonoBehaviour
{

	public Trigger m_trigger;
	public float ChangeValue;
	public bool OneChange;
	private bool m_Used;
	// Use this for initialization
	void Start ()
	{
		m_trigger = GetComponent<Trigger> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (OneChange)
			if (m_Used)
				return;

		if (m_trigger.m_Inside) {
			m_Used = true;
			if (OneChange)
				WorldHelper.player.Speed += ChangeValue;
			else
				WorldHelper.player.Speed += ChangeValue * Time.deltaTime;
		}
	}
}
