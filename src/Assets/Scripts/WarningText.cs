/*
 * Shows a warning marker for the first listed object within 50 units of the player. Objects
 * register in the static instance's obj list, which Awake creates, so they must register after it
 * runs. Each Update scans the list, skipping destroyed entries, and places the marker on the
 * object when it is under 11 units away. Otherwise the marker sits 11 units from the player in the
 * object's direction and shrinks with distance.
 */
using System.Collections.Generic;
using UnityEngine;
public class WarningText : MonoBehaviour
{

    public static WarningText instans;
    void Awake()
    {
        instans = this;
        obj = new List<GameObject>();
    }

    public List<GameObject> obj;
    GameObject target;
    public GameObject warningText;

    Vector3 temp;
    float dist;
    float range = 50;

    void Update()
    {
        target = null;
        for (int i = 0; i < obj.Count; i++)
        {
            if (obj[i])
            {
                temp = obj[i].transform.position;
                // Copying the player's z makes the distance purely 2D.
                temp.z = WorldHelper.player.transform.position.z;
                dist = Vector3.Distance(temp, WorldHelper.player.transform.position);
                if (dist < range)
                {
                    target = obj[i];
                    break;
                }
            }
        }

        if (target)
        {
            if (!warningText.activeInHierarchy)
            {
                warningText.SetActive(true);
            }
            if (dist < 11)
            {
                warningText.transform.position = temp;
            }
            else
            {
                temp -= WorldHelper.player.transform.position;
                Debug.Log(100 - (100 / range) * dist);
                // With range 50 the scale is (100 − 2 × dist)% clamped to 1–100%: at 25 units the
                // marker is half size, and from 49.5 units on it stays at 1%.
                warningText.transform.localScale = Vector3.one * Mathf.Clamp(100 - (100 / range) * dist, 1, 100) * 0.01f;

                warningText.transform.position = WorldHelper.player.transform.position +  temp.normalized * 11;
            }
        }
        else
        {
            if (warningText.activeInHierarchy)
            {
                warningText.SetActive(false);
            }
        }
    }
}
