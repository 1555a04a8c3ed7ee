/*
 * Fades an alpha value on render2 when a SpriteRenderer is assigned there, and otherwise on this
 * object's material color. BeginFead sets the start alpha, speed and target and enables the
 * renderer. Update then calls FeadUpdate, which changes alpha by speed × deltaTime until it passes
 * the target and then stops. It sets State to 1 after a rise, or to 0 after a fall, which also
 * hides the renderer. Sett writes an alpha at once.
 */
using UnityEngine;

public class Kfead : MonoBehaviour {

    public SpriteRenderer render2;
    public Color C;

    public int State;
    private float m_speed;
    private float m_target;
    private bool m_runing;
    
    void Awake() {
        if (render2)
        {
            // With render2, the color starts white, so the sprite's red, green and blue become
            // white on the first write.
            C = Color.white;
        }
        else
        {
            C = this.renderer.material.color;
        }
    }
    
	// Update is called once per frame
	void Update () {
        FeadUpdate();
	}

    public void Sett(float alpha)
    {
        if (alpha <= 0)
        {
            this.renderer.enabled = false;
        }
        else
        {
            this.renderer.enabled = true;
        }
        C.a = alpha;
        if (render2)
        {
            render2.color = C;
        }
        else
        {
            this.renderer.material.color = C;
        }
        
    }

    public bool FeadUpdate()
    {
        if (!m_runing) 
            return false;
        C.a += m_speed * Time.deltaTime;
        if (m_speed > 0)
        {
            if (C.a > m_target)
            {
                m_runing = false;
                if (render2)
                {
                    render2.color = C;
                }
                else
                {
                    this.renderer.material.color = C;
                }
                State = 1;
                return true;
            }
        }
        else if(m_speed < 0)
        {
            if(C.a < m_target)
            {
                m_runing = false;
                HideImg();
                State = 0;
                return true;
            }
        }
        else
        {
            m_runing = false;
            return true;
        }
        if (render2)
        {
            render2.color = C;
        }
        else
        {
            this.renderer.material.color = C;
        }
        return false;
    }
    public void HideImg()
    {
        this.renderer.enabled = false;
    }
    public void BeginFead(float Speed, float Target, float Start)
    {
        // A Start of 0 gives State 0; any Start of 0.01 or more gives 1.
        State = (int) (Start + 0.99f);
        m_runing = true;

        C.a = Start;
        m_speed = Speed;
        m_target = Target;
        if (render2)
        {
            render2.color = C;
        }
        else
        {
            this.renderer.material.color = C;
        }

        this.renderer.enabled = true;

        // Points the speed toward the target whatever sign was passed: Speed 2, Start 1 and Target
        // 0 become -2.
        if(m_speed < 0)
            if(C.a < m_target)
                m_speed = -m_speed;
            
        if(m_speed > 0)
            if(C.a > m_target)
                m_speed = -m_speed;
    }
    public bool Runing
    {
        get { return m_runing; }
        set { m_runing = value; }
    }

}
