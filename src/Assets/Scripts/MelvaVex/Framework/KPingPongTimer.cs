/*
 * A plain class rather than a component; Begin and Update have no body.
 */
using UnityEngine;

public class KPingPongTimer {

    float m_speed;

    public void Begin()
    {

    }
	
	void Update () {
	}
}
