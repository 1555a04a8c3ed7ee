/*
 * Moves the object up one unit per second and destroys it once its half-second timer runs out.
 */
using UnityEngine;

public class CoinMoveUp : MonoBehaviour {

	private float m_timer = 0.5f;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        transform.position += Vector3.up * Time.deltaTime;

        if (m_timer > 0)
        {
            m_timer -= Time.deltaTime;
        }
        if (m_timer <= 0)
        {
            Destroy(this.gameObject);
        }
	}
}
