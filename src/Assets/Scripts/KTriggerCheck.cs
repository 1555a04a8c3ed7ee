/*
 * Keeps Triggerd true while another collider stays in this trigger and for 0.15 seconds after its
 * last contact, with that collider stored in C. Setting DontUpdate stops the countdown, so the
 * flag stays set.
 */
using UnityEngine;

public class KTriggerCheck : MonoBehaviour {
    public bool Triggerd;
    private float m_Timer;
    public Collider2D C;
    public bool DontUpdate = false;
    
	// Use this for initialization
	void Start ()
    {
	
	}

    void Update()
    {
        if(DontUpdate)
            return;
        
        if(Triggerd)
            m_Timer -= Time.deltaTime;
    }
	
    private void LateUpdate()
    {
       
        if(Triggerd && m_Timer <= 0)
            Triggerd = false;
    }
    
	void OnTriggerStay2D(Collider2D collider)
    {
        Triggerd = true;
        m_Timer = 0.15f;
        C = collider;
    }
}
