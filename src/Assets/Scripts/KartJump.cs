/*
 * Turns a left-click into a kart jump one frame late. LateUpdate jumps when the previous frame saw
 * a press, unless Lock was called since then or the game is paused.
 */
using UnityEngine;

public class KartJump : MonoBehaviour
{
    public static KartJump instace;

    private bool m_tap;
    private bool m_lock;

    void Awake()
    {
        instace = this;
    }

    public void Lock()
    {
        m_lock = true;
    }

    void LateUpdate()
    {
        if (m_tap && !m_lock && !WorldHelper.GamePaused)
        {
            WorldHelper.player.Jump();
        }
        m_tap = Input.GetMouseButtonDown(0);
        m_lock = false;
    }
}
