/*
 * A dynamite that waits m_timer seconds, then is pushed downward every frame; within one unit of
 * the player it makes the player jump and explodes, placing an effect, shaking the screen and
 * deactivating itself. set hides the trail so that LateUpdate shows it again only after a short
 * delay.
 */
using UnityEngine;

public class Dynimit : MonoBehaviour {

    public TrailRenderer render;
    public float Down = 50;

    public float m_timer = 0.3f;

	// Use this for initialization
	void Start () {
	
	}

    float RenderDelay = 2;
    public void set()
    {
        render.enabled = false;
        RenderDelay = 0.06f;
    }

	// Update is called once per frame
	void Update () {
	    if(m_timer > 0)
	    {
	        m_timer -= Time.deltaTime;
	        return;
	    }

        rigidbody2D.AddForce(Vector3.down * Down);
        if(Vector2.Distance(WorldHelper.PlayerPos,transform.position) < 1)
        {
            WorldHelper.player.Jump();
            Explode();
        }
	}
    void LateUpdate()
    {
        if (RenderDelay > 0)
        {
            RenderDelay -= Time.deltaTime;
            if (RenderDelay <= 0)
            {
                render.enabled = true;
            }
        }
    }

    public void Explode()
    {
        WorldHelper.piceHandler.SetExpl(transform.position);
        WorldHelper.skaka.Skaka = true;
        render.enabled = false;
        gameObject.SetActive(false);
    }
}
