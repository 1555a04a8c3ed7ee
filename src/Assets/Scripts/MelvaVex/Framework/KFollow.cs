/*
 * Eases this object toward a target, offset by m_offcet and pushed ForwardDist along runner's
 * right axis when runner is set. Speeds ramp up toward FollowXSpeed and FollowYSpeed. X always
 * eases. Y tracks both ways when FollowY is set, or for m_stopFollowTimer seconds after it was
 * last set, and otherwise only moves down. m_pos is seeded only by Restart. Once DontCheck runs
 * out, a 2-unit downward raycast hitting layerMask sets Stop, which holds until Restart.
 */
using UnityEngine;

public class KFollow : MonoBehaviour 
{
    public Transform target;

    public float FollowXSpeed;
    public float FollowYSpeed;
    public bool FollowY;

    public float ForwardYDist;

    public float ForwardDist = 5;

    Transform m_follow;
    Vector3 m_pos;

    Vector3 m_targetpos;
    public Vector3 m_offcet;

    Vector2 m_currentSpeed;

    public KartRunner runner;

    public LayerMask layerMask;

    public float m_stopFollowTimer = 1;
    float m_timer;
    public float DontCheck;
    public bool Stop;
    
    public void Restart()
    {
        m_pos = transform.position;
        // z is forced to −20 here and in Update, whatever the target's depth.
        m_pos.z = -20;
        transform.position = m_pos;
        m_follow = transform;
        m_targetpos = target.position - m_offcet;
        Stop = false;
    }

    void Update()
    {
        if(Stop)
        {
            return;
        }
        if(WorldHelper.GamePaused)
        {
            return;
        }
        
        if (DontCheck <= 0)
        {
            if (Physics2D.Raycast(transform.position, -Vector2.up, 2, layerMask))
            {
                Stop = true;
            }
        }
        else
        {
            DontCheck -= Time.deltaTime;

        }

        if (m_currentSpeed.x < FollowXSpeed)
        {
            // Adds FollowXSpeed per second while below it, so full speed is reached after about
            // one second.
            m_currentSpeed.x += Time.deltaTime * FollowXSpeed;
        }
        if (m_currentSpeed.y < FollowYSpeed)
        {
            m_currentSpeed.y += Time.deltaTime * FollowYSpeed;
        }

        m_targetpos = target.position - m_offcet;

        if (runner != null)
        {

            m_targetpos += runner.transform.right * ForwardDist;
        }

        if (!FollowY && m_timer <= 0)
        {
            if (m_targetpos.y < m_pos.y)
            {
                // The lerp factor is deltaTime × speed, so at 60 fps with speed 3 each frame
                // closes about 5% of the gap. The goal is shifted by target.right.y ×
                // ForwardYDist, which follows the target's tilt.
                m_pos.y = Mathf.Lerp(m_pos.y, m_targetpos.y + target.right.y * ForwardYDist, Time.deltaTime * m_currentSpeed.y);
            }
        }
        else
        {
            if (FollowY)
            {
                m_timer = m_stopFollowTimer;
            }
            else
            {
                m_timer -= Time.deltaTime;
            }

            m_pos.y = Mathf.Lerp(m_pos.y, m_targetpos.y + target.right.y * ForwardYDist, Time.deltaTime * m_currentSpeed.y);

        }

            m_pos.x = Mathf.Lerp(m_pos.x, m_targetpos.x, Time.deltaTime * m_currentSpeed.x);
        
        m_pos.z = -20;

       transform.position = m_pos;
    }
}
