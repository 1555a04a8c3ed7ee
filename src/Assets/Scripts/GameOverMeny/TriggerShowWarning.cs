using UnityEngine;

public class TriggerShowWarning : MonoBehaviour
{
	private Trigger m_trigger;
	private bool m_Used=false;
	public int signId;
	// Use this for initialization
	void Start ()
	{
		m_trigger=GetComponent<Trigger>();
	}
	
	// Update is called once per frame
	void Update () {
		if (m_Used)
			return;
		if (m_trigger.m_Inside) {
			// The warning shows on first entry only.
			m_Used = true;
			WorldHelper.CameraSign.ShowWarning(signId);
		}
	}
}
