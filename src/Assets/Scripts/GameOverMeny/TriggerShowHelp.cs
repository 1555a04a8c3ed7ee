using UnityEngine;

public class TriggerShowHelp : MonoBehaviour
{
	private Trigger m_trigger;
	private bool m_Used=false;
	public int textNr;
	// Use this for initialization
	void Start ()
	{
		m_trigger=GetComponent<Trigger>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Shows on entry and hides on exit; m_Used makes each call fire once per transition.
		if(m_trigger.m_Inside)
		{
			if(!m_Used)
			{
				m_Used=true;
				HelpCameraScreen.obj.SetActive(true,textNr);
			}
		}
		else
		{
			if(m_Used)
			{
				HelpCameraScreen.obj.SetActive(false,textNr);
				m_Used=false;
			}
		}
	}
}
