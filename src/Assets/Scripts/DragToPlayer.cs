/*
 * Pulls an object toward the player once it comes within reach, with reach and speed raised by a
 * stored upgrade level. Every 0.05–0.1 seconds it rechecks whether the player is within m_Dist,
 * and Inside holds between checks. While Inside is true the object moves straight at the player
 * each frame and flags the attached KTriggerCheck when under 2.4 units.
 */
using UnityEngine;

public class DragToPlayer : MonoBehaviour
{
    public float m_Dist = 1f;
    public KTriggerCheck trigger;

    public float m_Speed;
    Vector3 pos;
    Vector3 posObj;

    int UpgradeLevel;

    void Start()
    {
        trigger = GetComponent<KTriggerCheck>();

        // The key is "Upgrade1"; level 1 gives a reach of 1.4 units and a speed of 4 units per
        // second.
        UpgradeLevel = PlayerPrefs.GetInt("Upgrade" + 1, 1);
        m_Dist = 1 + 0.4f * UpgradeLevel;

        m_Speed = 1 + 3 * UpgradeLevel;

    }

    bool Inside;

    float m_timer;
    float m_currentDist;

    void LateUpdate()
    {

        pos = WorldHelper.PlayerPos;
        posObj = transform.position;

        m_timer -= Time.deltaTime;
        if (m_timer <= 0)
        {
            m_timer = Random.Range(0.05f, 0.1f);

            m_currentDist = Vector2.Distance(pos, posObj);
            if (m_currentDist < m_Dist)
            {
                Inside = true;
            }
            else
            {
                Inside = false;
            }
        }
        if (Inside)
        {
            m_currentDist = Vector2.Distance(pos, posObj);
            if (m_currentDist < 2.4f)
            {
                trigger.Triggerd = true;
            }
            else
            {
                trigger.Triggerd = false;
            }

            pos -= posObj;
            // Zeroing z before normalizing keeps the whole step in the 2D plane, so a depth
            // difference does not shorten the move.
            pos.z = 0;
            pos.Normalize();

            posObj += pos * Time.deltaTime * m_Speed;
            transform.position = posObj;
        }
    }
}
