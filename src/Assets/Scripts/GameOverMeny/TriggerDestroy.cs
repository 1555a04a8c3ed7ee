/*
 * Removes its own GameObject, from LateUpdate, on the first frame the sibling Trigger reports
 * something inside it.
 */
using UnityEngine;

public class TriggerDestroy : MonoBehaviour
{
	private Trigger m_trigger;
	private bool Remove;
	float m_lateTimer=0.2f;
	// Use this for initialization
	void Start ()
	{
		m_trigger = GetComponent<Trigger> ();

	}

	void LateUpdate()
	{
		if (m_trigger.m_Inside) {
			Destroy (gameObject);
			if (m_lateTimer > 0) {
				m_lateTimer-=Time.deltaTime;
				return;
			}
			
			Remove = true;
		}
	}
}
