/*
 * Counts unpaused time in seconds since the last Restart, adding each frame's deltaTime while
 * WorldHelper.GamePaused is false.
 */
using UnityEngine;

public class Timer : MonoBehaviour
{
    private float m_time;

    public float GetTimer
    {
        get { return m_time; }
    }

    public void Restart()
    {
        m_time = 0;
    }

    void Update()
    {
        if (!WorldHelper.GamePaused)
        {
            m_time += Time.deltaTime;
        }
    }
}
