/*
 * A button that reports a one-frame press. After a half-second window that restarts on every
 * activation, LateUpdate turns a mouse-down inside the sprite's half-extents, widened by 20% and
 * optionally widened to extra sprites, into Pressed. The next LateUpdate with the mouse held
 * clears it, and so does release. MousePos and MousePosOwnCam cache the converted point so
 * repeated calls skip the conversion. State returns Nothing while the component is disabled.
 */
using System.Collections.Generic;
using UnityEngine;

public class KButton : MonoBehaviour {

    /// <summary>
    /// 0 is idle and 1 means a press was set in the previous LateUpdate; the next held frame uses
    /// it to clear Pressed.
    /// </summary>
    public int ButtonState  = 0;

    //1 : press

    public List<SpriteRenderer> moreImg;

    private StateButton state = StateButton.Nothing;

    public bool Inside;

    public SpriteRenderer render;

    public Vector2 size;

    public bool ChangeInSize;

    private bool Active;

    public bool AllwaysActive;

    public Camera cam;

    private float m_TimerBeforeCount;

    void Start()
    {
        if(render == null)
        {
            render = GetComponent<SpriteRenderer>();
        }

        // Half-extents of the world bounds, so CheckBounds can compare them with the absolute
        // distance from the centre.
        size.x = render.bounds.size.x * 0.5f;
        size.y = render.bounds.size.y * 0.5f;


        // Awake and OnEnable call this too, so every activation restarts the 0.5-second window in
        // which clicks are ignored.
        OnDisable();
    }

    float m_activeTimer = 1.22f;

    void OnEnable()
    {
        OnDisable();
    }

    void OnDisable()
    {
        Inside = false;
        state = StateButton.Nothing;
        ButtonState = 0;
        m_TimerBeforeCount = 0.5f;        
    }
    void Awake()
    {
        OnDisable();
    }

    public StateButton State
    {
        get
        {
            if (!enabled)
            {
                return StateButton.Nothing;
            }

            m_activeTimer = 0.1f;
            Active = true;
            return state;
        }
        set
        {
            state = value;
        }
    }

    Vector2 ExtraSize = new Vector2(1.2f,1.2f);

    public float timer;

    bool prev;

    void LateUpdate()
    {
        // While this window runs, all press state is forced off, so a click made just as the
        // object appears cannot register.
        if(m_TimerBeforeCount > 0)
        {
            m_TimerBeforeCount -= Time.deltaTime;
            Inside = false;
            state = StateButton.Nothing;
            ButtonState = 0;
            return;
        }   

        // Pressed is set only on the frame the mouse goes down inside the bounds; dragging onto
        // the button while held does not press it.
        if(Input.GetMouseButton(0))
        {
            if (ButtonState == 1)
            {
                ButtonState = 0;
                state = StateButton.Nothing;
                Inside = false;
            }
            if (CheckFunktion())
            {
                if (Input.GetMouseButtonDown(0))
                {
                    Inside = true;
                    if (ButtonState == 0)
                    {
                        ButtonState = 1;
                        state = StateButton.Pressed;
                    }
                }
            }

        }
        else
        {
            ButtonState = 0;
            state = StateButton.Nothing;
            Inside = false;
        }

        
    }   
   
    /// <summary>
    /// Tests the mouse against the main sprite, then each sprite in moreImg, all centred on this
    /// transform. The loop overwrites size, so size is restored to the main sprite afterwards.
    /// </summary>
    bool CheckFunktion()
    {

        timer -= Time.deltaTime;

        if(ChangeInSize)
        {
            size.x = render.bounds.size.x * 0.5f;
            size.y = render.bounds.size.y * 0.5f;
        }

        // An assigned cam does the screen-to-world conversion; otherwise Camera.main does.
        if(cam)
        {
            prev =  CheckBounds(size, MousePosOwnCam.Get(cam), transform.position);
        }
        else
        {
            prev =  CheckBounds(size, MousePos.Get(), transform.position);
        }
        timer = 0.2f;
        if (!prev)
        {
            if(moreImg.Count > 0)
            {
                for (int i = 0; i < moreImg.Count; i++)
                {
                    size.x = moreImg[i].bounds.size.x * 0.5f;
                    size.y = moreImg[i].bounds.size.y * 0.5f;
                    if (cam)
                    {
                        prev = CheckBounds(size, MousePosOwnCam.Get(cam), transform.position);
                    }
                    else
                    {
                        prev = CheckBounds(size, MousePos.Get(), transform.position);
                    }
                    if(prev)
                    {
                        break;
                    }
                }

                size.x = render.bounds.size.x * 0.5f;
                size.y = render.bounds.size.y * 0.5f;
            }

        }
        return prev;
    }

    bool CheckBounds(Vector2 button , Vector2 mouse,Vector2 pos)
    {
        // Example: a sprite 2 units wide gives size.x 1, so with the 1.2 factor the mouse counts
        // as inside within 1.2 units of the centre horizontally.
        if (Mathf.Abs(pos.x - mouse.x) < button.x * ExtraSize.x && Mathf.Abs(pos.y - mouse.y) < button.y * ExtraSize.y)
        {
            return true;
        }
        return false;
    }
}
public static class MousePos
{
    static Vector3 m_mousePos;

    static Vector3 m_scenePos;

    /// <summary>
    /// Returns the cached point while the mouse's screen position is unchanged, so the conversion
    /// runs only when the mouse moves, even if the camera has moved since.
    /// </summary>
    public static Vector3 Get()
    {
        if (Input.mousePosition == m_mousePos)
        {
            return m_scenePos;
        }

        m_mousePos = Input.mousePosition;
        m_scenePos = Camera.main.ScreenToWorldPoint(m_mousePos);

        return m_scenePos;
    }
}

public static class MousePosOwnCam
{
    static Vector3 m_mousePos;

    static Vector3 m_scenePos;

    /// <summary>
    /// Same caching as MousePos, with the given camera doing the conversion.
    /// </summary>
    public static Vector3 Get(Camera cam)
    {
        if (Input.mousePosition == m_mousePos)
        {
            return m_scenePos;
        }

        m_mousePos = Input.mousePosition;
        m_scenePos = cam.ScreenToWorldPoint(m_mousePos);

        return m_scenePos;
    }
}

public enum StateButton
{
    Nothing,
    Pressed
}
