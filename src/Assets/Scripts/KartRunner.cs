/*
 * Moves the player kart along its right axis at CurrentSpeed and applies jump velocity and gravity
 * on each unpaused Update, landing it on whatever a downward raycast against the Track layers
 * hits. Awake registers it as WorldHelper.player and adds 0.5 to Speed for each level of the saved
 * "Upgrade0" value above 1.
 */
using UnityEngine;

public class KartRunner : MonoBehaviour
{
    public float Speed = 5;
    public float JumpPower = 8;
    public float Gravity = 20;
    public LayerMask Track;

    private float m_up;
    private float m_bonus;
    private float m_bonusTime;

    void Awake()
    {
        WorldHelper.player = this;
        Speed += 0.5f * (PlayerPrefs.GetInt("Upgrade" + 0, 1) - 1);
    }

    public void AddBonus(int type, float value, float time)
    {
        m_bonus = value;
        m_bonusTime = time;
    }

    public void Jump()
    {
        m_up = JumpPower;
    }

    public float CurrentSpeed
    {
        get { return m_bonusTime > 0 ? Speed + m_bonus : Speed; }
    }

    void Update()
    {
        if (WorldHelper.GamePaused)
        {
            return;
        }

        Vector3 pos = transform.position + transform.right * CurrentSpeed * Time.deltaTime;
        m_bonusTime -= Time.deltaTime;

        m_up -= Gravity * Time.deltaTime;
        pos.y += m_up * Time.deltaTime;

        RaycastHit2D hit = Physics2D.Raycast(pos + Vector3.up, -Vector2.up, 100, Track);
        // Snaps to the ground only while falling and at or below the hit point, so a rising jump
        // is never pulled down.
        if (hit && m_up <= 0 && pos.y <= hit.point.y)
        {
            pos.y = hit.point.y;
            m_up = 0;
        }
        transform.position = pos;
    }
}
