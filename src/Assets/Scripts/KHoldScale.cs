/*
 * Enlarges a KButton by ScaleButton while the button reports Inside, and restores the base scale
 * 0.2 seconds after Inside clears. The base is the starting scale, or scaleToUse when UseScale is
 * set. KButton keeps Inside true only until the next frame, so a press mostly shows as a short
 * pulse.
 */
using UnityEngine;

public class KHoldScale : MonoBehaviour {

    KButton button;
    Vector3 StartScale;

    bool Scaled;

    public float ScaleButton = 1.2f;

    public bool UseScale;
    public Vector3 scaleToUse;

    float m_timer = 0.2f;

	// Use this for initialization
	void Start () {
	    button = GetComponent<KButton>();
        StartScale = button.transform.localScale;

        if(UseScale)
        {
            StartScale = scaleToUse;
}
	}
    // Update is called once per frame
    void Update () {
        if(button.Inside && !Scaled)
        {
            m_timer  = 0.2f;
            transform.localScale = StartScale * ScaleButton;
            Scaled = true;
        }
        else if(!button.Inside && Scaled)
        {
            // The delay counts only frames without Inside; starting to scale resets it.
            if(m_timer > 0)
            {
                m_timer -= Time.deltaTime;
                return;
            }
                transform.localScale = StartScale ;
                Scaled = false;
        }
	}
}
