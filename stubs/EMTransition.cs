// Stand-in for the EMTransition screen transition, which can't be had here: nothing is drawn; it plays
// when its object becomes active and on Play, and is Done once its duration has run out since.
using UnityEngine;

public class EMTransition : MonoBehaviour
{
    public float duration = 1;
    public bool flip;
    private float m_Time;

    public bool Done
    {
        get { return m_Time >= duration; }
    }

    void OnEnable()
    {
        Play(flip);
    }

    public void Play(bool flip)
    {
        this.flip = flip;
        m_Time = 0;
    }

    void Update()
    {
        m_Time += Time.deltaTime;
    }
}
