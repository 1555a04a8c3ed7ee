/*
 * Shows the sprites of animationsData on a SpriteRenderer one after another, each for its own Time
 * in seconds. AnimationStart shows frame 0 and starts its timer. Update counts the timer down and
 * advances a frame when it expires. After the last frame it wraps to 0, either continuing when
 * Loop is set or stopping with the last sprite still shown.
 */
using UnityEngine;

[System.Serializable]
public class KAnimationData
{
    public Sprite image;
    public float Time = 0.125f;
}

public class KsimpleAnimation : MonoBehaviour
{
    public System.Collections.Generic.List<KAnimationData> animationsData;
    public float m_changeTime;
    private int CurrentAnimation = 0;
    public bool Loop, Running, Done;
    public float RandomStart;
    public SpriteRenderer sprite;
    private KAnimationData temp;


    // Use this for initialization
    void Start()
    {
        CurrentAnimation = 0;
        if (Running)
            AnimationStart();

        // Runs after AnimationStart, so the first frame lasts a random 0 to RandomStart seconds
        // instead of its own Time.
        if (RandomStart != 0)
            m_changeTime = UnityEngine.Random.Range(0, RandomStart);
    }

    public void AnimationStart()
    {
        Running = true;
        CurrentAnimation = 0;
        change();
        Done = false;
    }

    public void AnimationStop()
    {
        Done = false;
        Running = false;
    }

    public int AnimationNR
    {
        get { return CurrentAnimation; }
        set { CurrentAnimation = value; }
    }
    void Update()
    {
        if (Done)
            Done = false;
        if (!Running)
            return;

        if (m_changeTime > 0)
        {
            m_changeTime -= Time.deltaTime;
            if (m_changeTime <= 0)
            {
                CurrentAnimation++;
                if (CurrentAnimation >= animationsData.Count)
                {
                    CurrentAnimation = 0;
                    if (!Loop)
                    {
                        Running = false;
                        return;
                    }
                }
                change();
            }
        }
    }

    private void change()
    {
        // animationsData must not be empty when a frame is shown.
        temp = animationsData[CurrentAnimation];
        sprite.sprite = temp.image;

        m_changeTime = temp.Time;
    }
}
