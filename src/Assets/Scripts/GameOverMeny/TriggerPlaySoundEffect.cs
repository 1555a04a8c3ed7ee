using UnityEngine;

public class TriggerPlaySoundEffect : MonoBehaviour
{
	private Trigger m_trigger;
	public string SoundName;
	public float CheckTimer=0;
	private float m_checkTimer = -1;
	// Use this for initialization
	void Start ()
	{
		m_trigger = GetComponent<Trigger> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Cooldown of CheckTimer seconds between plays; at 0 it plays every frame inside.
		if (m_checkTimer > 0) {
			m_checkTimer-=Time.deltaTime;
			return;
		}
		if (m_trigger.m_Inside) {
			SoundEffectPlayer.EffectPlayer.PlayEffect(SoundName);
			m_checkTimer=CheckTimer;
		}

	}
}
