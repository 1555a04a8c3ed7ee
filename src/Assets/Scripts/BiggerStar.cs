/*
 * Shrinks the object to nothing when Run is called, then grows it back to the scale it had at
 * Awake at Speed units per second, after waiting Delay seconds per earned point.
 */
using UnityEngine;

public class BiggerStar : MonoBehaviour
{
    public float Delay = 0.3f;
    public float Speed = 4;

    private Vector3 m_size;
    private float m_timer;
    private bool m_run;

    void Awake()
    {
        m_size = transform.localScale;
    }

    public void Run(int earned)
    {
        transform.localScale = Vector3.zero;
        // With earned 3 and Delay 0.3 the growth starts after 0.9 s; with earned 0 it starts on
        // the next Update.
        m_timer = Delay * earned;
        m_run = true;
    }

    void Update()
    {
        if (!m_run)
        {
            return;
        }
        if (m_timer > 0)
        {
            m_timer -= Time.deltaTime;
            return;
        }
        transform.localScale = Vector3.MoveTowards(transform.localScale, m_size, Time.deltaTime * Speed);
        if (transform.localScale == m_size)
        {
            m_run = false;
        }
    }
}
